/*
 * The fiscal cash register (yazarkasa): pairing, receipts line by line, payments, closing or cancelling, and the
 * register's payment types, VAT rates and departments. Implementations are chosen by AppSettings.YazarkasaTipi.
 */
using System.Collections.Generic;
using HizliSatis.Core.Dto.Yazarkasa;

namespace HizliSatis.Service {
    public interface IYazarkasaService {
        MethodResult<bool> Start();
        MethodResult<bool> FisGonder(EvrakDto evrak);
        MethodResult<bool> OdemeGonder(List<OdemeItemDto> odemeler);
        MethodResult<bool> OdemeIptalEt(ushort index);
        MethodResult<bool> FisSonlandir();
        MethodResult<bool> FisIptal();
        MethodResult<List<YazarkasaOdemeTipiDto>> GetOdemeTipleri();
        MethodResult<List<int>> GetKdvOranlari();
        MethodResult<bool> SetDepartman(DepartmanDto departman);
    }

    public interface IProfiloService : IYazarkasaService {
        /// <summary>Readies the register for a new receipt: drops a receipt left open on it.</summary>
        void Prepare();
    }
}
