/*
 * Sets up a screen that lists up to 12 tax categories as register departments and sends each one
 * to the fiscal register. On Load, the form closes early if the resolved register service is
 * DummyYazarkasaService or the session has not been paired. Otherwise it builds the department
 * rows and fills the VAT lookup from the register's rates. Pushing a department first saves its
 * edited KdvNo, Fiyat and Limit into the matching tax record through the shared unit of work, then
 * sends it to the device.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.DataAccess.EntityFramework;
using HizliSatis.Core.Dto.Yazarkasa;
using HizliSatis.Data.Entities;
using HizliSatis.Service;
using HizliSatis.Service.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace HizliSatis.UI
{
    public partial class frmOkcYonetim : XtraForm
    {
        public frmOkcYonetim()
        {
            InitializeComponent();

            // Each failed check shows an error, closes the form and returns, so no departments or
            // rates are loaded.
            Load += (s, e) =>
             {
                 if (_yazarkasaService is DummyYazarkasaService)
                 {
                     HizliSatis.Controls.frmMesajDialog.ShowError("Uyarı", "Yazarkasa kullanılmıyor.");
                     Close();
                     return;
                 }

                 if (!Core.Helper.ActiveSession.YazarkasaEslestirildi)
                 {
                     HizliSatis.Controls.frmMesajDialog.ShowError("Uyarı", "Yazarkasa eşleşetirme yapılmamış!");
                     Close();
                     return;
                 }

                 LoadDepartments();

                 // If this call fails, the lookup list stays empty and the KdvNo column has no
                 // rates to pick from.
                 var OkcKdvList = _yazarkasaService.GetKdvOranlari();

                 if (OkcKdvList.Success)
                 {
                     // Index is the rate's position in the returned list, so the third rate gets
                     // Index 2; a department's KdvNo selects by that position.
                     for (int i = 0; i < OkcKdvList.ResultValue.Count; i++)
                     {
                         _yazarkasaKdvList.Add(new YazarkasaKdvDto() { Index = i, Value = OkcKdvList.ResultValue[i] });
                     }
                 }

                 repDepartmanKdvNo.DataSource = _yazarkasaKdvList;
             };
        }

        private BindingList<Vergi> _vergiList;
        private BindingList<DepartmanDto> _departmanList;

        private readonly IDataService _dataService = IocBuilder.Instance.Resolve<IDataService>();
        private readonly ISyncService _syncService = IocBuilder.Instance.Resolve<ISyncService>();

        /// <summary>
        /// Filled only in the Load handler and never cleared.
        /// </summary>
        List<YazarkasaKdvDto> _yazarkasaKdvList = new List<YazarkasaKdvDto>();
        /// <summary>
        /// One unit of work serves both loading and saving for the whole life of the form.
        /// </summary>
        IUnitOfWork _uow = IocBuilder.Instance.Resolve<IUnitOfWork>();

        private readonly IYazarkasaService _yazarkasaService = IocBuilder.Instance.Resolve<IYazarkasaService>();

        /// <summary>
        /// The database is saved before the device call, so a device failure still leaves the new
        /// values stored.
        /// </summary>
        private MethodResult<bool> Guncelle(DepartmanDto department)
        {
            SplashScreenManager.ShowDefaultWaitForm("Lütfen Bekleyiniz...", $"{department.DepartmanAdi} departmanı tanımlanıyor.");
            try
            {
                // A tax without a department number is loaded as department 0, and found again as 0.
                var dep = _uow.Vergiler.FindOne(s => (s.DepartmanNo ?? 0) == department.DepartmanNo);
                if (dep != null)
                {
                    dep.No = department.KdvNo;
                    dep.Fiyat = department.Fiyat;
                    dep.Limit = department.Limit;
                    _uow.SaveChanges();
                }

                return _yazarkasaService.SetDepartman(department);
            }
            finally
            {
                SplashScreenManager.CloseDefaultWaitForm();
            }
        }

        private void LoadDepartments()
        {
            _vergiList = new BindingList<Vergi>(_uow.Vergiler.FindAll().ToList());
            // Every row starts with the stored Fiyat and Limit, or 1 and 999999 while none is stored; a null
            // DepartmanNo becomes 0.
            _departmanList = new BindingList<DepartmanDto>(_vergiList.Select(vergi =>
            {
                var fiyat = vergi.Fiyat > 0 ? (int)vergi.Fiyat : 1;
                var maxFiyat = vergi.Limit > 0 ? (int)vergi.Limit : 999999;
                return new DepartmanDto()
                {
                    DepartmanAdi = vergi.Adi,
                    DepartmanNo = vergi.DepartmanNo ?? 0,
                    KdvOran = (int)vergi.Oran,
                    Fiyat = fiyat,
                    KdvNo = vergi.No,
                    Limit = maxFiyat
                };

            }).Take(12).ToList());

            gridDepartman.DataSource = _departmanList;
        }

        /// <summary>
        /// Imports tax categories and then rebuilds the rows, which discards any edits not yet
        /// pushed.
        /// </summary>
        private void btnYukle_Click(object sender, EventArgs e)
        {
            _syncService.ImportVergi();
            LoadDepartments();
            gridDepartman.DataSource = _departmanList;
        }

        private void btnOkcGuncelle_Click(object sender, EventArgs e)
        {
            // Departments are sent in grid order; after a failure, any answer other than Yes stops
            // the rest.
            foreach (var department in _departmanList)
            {
                var guncelleme = Guncelle(department);
                if (!guncelleme.Success)
                {
                    if (XtraMessageBox.Show("Departman tanımlanırken bir hata oluştu , diğer departmanlar için devam edilsin mi?\n\r Hata Mesajı : " + guncelleme.ErrorMessage, "Hata", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Binds one rate to the lookup, where Index is both the stored and the displayed value.
    /// </summary>
    public class YazarkasaKdvDto
    {
        public int Index { get; set; }
        public int Value { get; set; }
    }
}
