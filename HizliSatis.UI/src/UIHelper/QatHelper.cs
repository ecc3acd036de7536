/*
 * Keeps the till's quick-access keyboard layout in two static lists, product keys and department
 * groups, which are loaded once from JSON files and rewritten in full after every change. Each
 * public method applies the same authority check and then opens a modal form (frmPluKey or
 * frmDepartman). It wires callbacks into that form that fetch product images by barcode or delete
 * the entry being edited. New entries get their identifiers only after the dialog returns OK.
 * Edits copy the form's fields onto the list entry found by Key, and the shared FormResult tells
 * callers whether an edit ended as Ok or Deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using HizliSatis.Controls;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;
using HizliSatis.Service;
using HizliSatis.Service.Interfaces;
using HizliSatis.UI.Helper;

namespace HizliSatis.UI.UIHelper
{
    public class QatHelper
    {
        /// <summary>
        /// Both services are resolved once, when the type is first used, and are shared by every
        /// method.
        /// </summary>
        static readonly IDataService dataService = IocBuilder.Instance.Resolve<IDataService>();
        static readonly IApiService apiService = IocBuilder.Instance.Resolve<IApiService>();
        /// <summary>
        /// Both lists are read from disk once, at type initialisation, and fall back to an empty
        /// list when LayoutHelper.Get returns null. Every method changes them in place and then
        /// saves the whole list.
        /// </summary>
        public static List<PluKeyDto> PluButtonList = LayoutHelper.Get<List<PluKeyDto>>("QuickAccessMenu.json") ?? new List<PluKeyDto>();
        public static List<PluDepartmentKeyDto> DepartmentList = LayoutHelper.Get<List<PluDepartmentKeyDto>>("QuickAccessDepartments.json") ?? new List<PluDepartmentKeyDto>();
        /// <summary>
        /// Starts as None. EditPlu and EditDepartment set it to Ok on entry, before the authority
        /// check, and their delete callbacks change it to Deleted, so callers read it after the
        /// call returns.
        /// </summary>
        public static FormResult FormResult = FormResult.None;

        public static System.Windows.Forms.DialogResult AddPlu(PluDepartmentKeyDto pluDepartment)
        {
            // Refused only when the user lacks SrvYetkilisi and PluDuzenleyebilir is YetkiYok.
            // Returning Abort lets the caller tell a refusal apart from the user's Cancel.
            if (!LogonHelper.User.SrvYetkilisi && SettingsManager.AuthoritySettings.PluDuzenleyebilir == AuthorityTypes.YetkiYok)
            {
                frmMesajDialog.ShowError("Uyarı", "Yetkiniz yok!");
                return System.Windows.Forms.DialogResult.Abort;
            }

            // A department is required because the new key's DepartmentId comes from it.
            if (pluDepartment == null)
            {
                frmMesajDialog.ShowError("Uyarı", "Önce departman ekleyiniz!");
                return System.Windows.Forms.DialogResult.Abort;
            }

            var frm = new frmPluKey
            {
                Plu = new PluKeyDto(),
                ProductList = dataService.GetPluProductList()
            };
            // Gives the form an image for the selected product. It returns an empty string, never
            // null, when nothing is selected, the barcode is blank or the service returns a blank
            // value.
            frm.GetImageData += () =>
            {
                var barcode = frm.SelectedPlu?.Barkodu;
                if (barcode != null && !string.IsNullOrWhiteSpace(barcode))
                {
                    var image = apiService.GetProductImage(barcode);
                    if (!string.IsNullOrWhiteSpace(image)) return image;
                }
                return "";
            };
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The department and a fresh GUID key are set only after OK. That GUID is what
                // EditPlu later uses to find this entry.
                frm.Plu.DepartmentId = pluDepartment.Id;
                frm.Plu.Key = Guid.NewGuid().ToString();
                PluButtonList.Add(frm.Plu);
                LayoutHelper.Save(PluButtonList, "QuickAccessMenu.json");
                return System.Windows.Forms.DialogResult.OK;
            }
            return System.Windows.Forms.DialogResult.Cancel;
        }

        public static void EditPlu(PluKeyDto pluKeyDto)
        {
            FormResult = FormResult.Ok;
            if (!LogonHelper.User.SrvYetkilisi && SettingsManager.AuthoritySettings.PluDuzenleyebilir == AuthorityTypes.YetkiYok)
            {
                frmMesajDialog.ShowError("Uyarı", "Yetkiniz yok!");
                return;
            }

            var frm = new frmPluKey();
            frm.ProductList = dataService.GetPluProductList();
            frm.Plu = pluKeyDto;
            frm.Plu.DisplayName = pluKeyDto.DisplayName;
            // The delete callback removes the entry and saves at once, however the dialog then
            // closes.
            frm.PluSil += () =>
            {
                FormResult = FormResult.Deleted;
                PluButtonList.Remove(pluKeyDto);
                LayoutHelper.Save(PluButtonList, "QuickAccessMenu.json");
                return true;
            };
            frm.GetImageData += () =>
            {
                // Unlike AddPlu, this looks up the image by the barcode stored on the key being
                // edited.
                var image = apiService.GetProductImage(pluKeyDto.Barcode);
                if (!string.IsNullOrWhiteSpace(image)) return image;
                return "";
            };
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frm.Plu.DepartmentId = pluKeyDto.DepartmentId;
                // The entry is looked up by Key, then each layout field is copied onto it before
                // the list is saved.
                var plu = PluButtonList.FirstOrDefault(s => s.Key == pluKeyDto.Key);
                plu.BackColor = frm.Plu.BackColor;
                plu.Image = pluKeyDto.Image;
                plu.Barcode = frm.Plu.Barcode;
                plu.DepartmentId = frm.Plu.DepartmentId;
                plu.FontColor = frm.Plu.FontColor;
                plu.FontName = frm.Plu.FontName;
                plu.FontSize = frm.Plu.FontSize;
                plu.FontSyle = frm.Plu.FontSyle;
                plu.Key = frm.Plu.Key;
                plu.Alt = frm.Plu.Alt;
                plu.Ctrl = frm.Plu.Ctrl;
                plu.Photo = frm.Plu.Photo;
                plu.Shift = frm.Plu.Shift;
                plu.IsNamedColor = frm.Plu.IsNamedColor;
                plu.IsNamedColor2 = frm.Plu.IsNamedColor2;
                plu.Weighable = frm.Plu.Weighable;
                plu.DisplayName = frm.Plu.DisplayName;
                LayoutHelper.Save(PluButtonList, "QuickAccessMenu.json");
            }
        }

        public static System.Windows.Forms.DialogResult AddDepartment()
        {
            if (!LogonHelper.User.SrvYetkilisi && SettingsManager.AuthoritySettings.PluDuzenleyebilir == AuthorityTypes.YetkiYok)
            {
                frmMesajDialog.ShowError("Uyarı", "Yetkiniz yok!");
                return System.Windows.Forms.DialogResult.Abort;
            }
            // The next id is one above the highest, or 1 for an empty list. With ids 1, 2 and 5
            // the new department gets 6 and key btnDep6. If 6 is later deleted, the next add
            // reuses 6.
            var id = DepartmentList == null || !DepartmentList.Any() ? 1 : DepartmentList.Max(s => s.Id) + 1;
            var frm = new frmDepartman();
            frm.Department = new PluDepartmentKeyDto();
            frm.Department.Key = $"btnDep{id}";
            frm.Department.Id = id;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DepartmentList.Add(frm.Department);
                LayoutHelper.Save(DepartmentList, "QuickAccessDepartments.json");
                return System.Windows.Forms.DialogResult.OK;
            }
            return System.Windows.Forms.DialogResult.Cancel;
        }

        public static void EditDepartment(PluDepartmentKeyDto pluDepartmentKeyDto)
        {
            FormResult = FormResult.Ok;
            if (!LogonHelper.User.SrvYetkilisi && SettingsManager.AuthoritySettings.PluDuzenleyebilir == AuthorityTypes.YetkiYok)
            {
                frmMesajDialog.ShowError("Uyarı", "Yetkiniz yok!");
                return;
            }
            var frm = new frmDepartman();
            frm.Department = pluDepartmentKeyDto;
            frm.DepartmentSil += () =>
            {
                FormResult = FormResult.Deleted;
                DepartmentList.Remove(frm.Department);
                // Deleting a department also drops every product key with its Id, and both files
                // are saved.
                PluButtonList.RemoveAll(s => s.DepartmentId == frm.Department.Id);
                LayoutHelper.Save(PluButtonList, "QuickAccessMenu.json");
                LayoutHelper.Save(DepartmentList, "QuickAccessDepartments.json");
            };
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // If no department has this Key, nothing is copied or saved.
                var pluGrup = DepartmentList.FirstOrDefault(s => s.Key == pluDepartmentKeyDto.Key);
                if (pluGrup == null)
                    return;
                pluGrup.FontColor = frm.Department.FontColor;
                pluGrup.FontName = frm.Department.FontName;
                pluGrup.FontSize = frm.Department.FontSize;
                pluGrup.FontSyle = frm.Department.FontSyle;
                pluGrup.Key = frm.Department.Key;
                pluGrup.Alt = frm.Department.Alt;
                pluGrup.Ctrl = frm.Department.Ctrl;
                pluGrup.Shift = frm.Department.Shift;
                pluGrup.IsNamedColor = frm.Department.IsNamedColor;
                pluGrup.DisplayName = frm.Department.DisplayName;
                LayoutHelper.Save(DepartmentList, "QuickAccessDepartments.json");
            }
        }
    }


}
