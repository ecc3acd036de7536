/*
 * Turns a document saved in the till database into the sales document the ERP stores: the
 * document, its lines and payments as they are stored, and the customer's code.
 */
using System.Linq;
using HizliSatis.Core.DataAccess;
using HizliSatis.Data.Entities;
using HizliSatis.Service.Dto;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace HizliSatis.Service {
    public static class ApiMapper {
        static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });

        public static MikroEvrakDto MapToMikroEvrak(Evrak evrak, IUnitOfWork uow) {
            if (evrak == null) return null;
            return new MikroEvrakDto {
                CariKodu = uow.Cariler.FindOne(c => c.Id == evrak.MusteriId)?.Kodu,
                Evrak = JObject.FromObject(evrak, Serializer),
                Satirlar = uow.Hareketler.FindAll().Where(h => h.EvrakId == evrak.Id).Select(h => JObject.FromObject(h, Serializer)).ToList(),
                Odemeler = uow.Odemeler.FindAll().Where(o => o.EvrakId == evrak.Id).Select(o => JObject.FromObject(o, Serializer)).ToList()
            };
        }
    }
}
