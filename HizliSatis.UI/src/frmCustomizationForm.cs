/*
 * The till's screen-layout customization window, registered on the main LayoutControl: shows or
 * hides its items and saves or restores the layout as XML in the layout folders.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;

namespace HizliSatis.UI {
    public class frmCustomizationForm : UserCustomizationForm {
        readonly CheckedListBox liste = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        /// <summary>
        /// Set while the list is being filled, so checks made then do not act on the layout.
        /// </summary>
        bool yukleniyor;

        class Oge {
            public LayoutControlItem Item;
            /// <summary>
            /// An item without a caption is listed under its Name.
            /// </summary>
            public override string ToString() => string.IsNullOrEmpty(Item.Text) ? Item.Name : Item.Text;
        }

        public frmCustomizationForm() {
            FormAraclari.Hazirla(this, "Ekran Düzeni", 360, 480);
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            // ItemCheck fires before the check changes, so NewValue is the state the user is
            // choosing.
            liste.ItemCheck += (s, e) => { if (!yukleniyor) Goster(((Oge)liste.Items[e.Index]).Item, e.NewValue == CheckState.Checked); };
            Controls.Add(liste);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 28, Text = "Görünecek alanlar:" });
            Controls.Add(FormAraclari.ButonSatiri(FormAraclari.Buton("Kaydet...", tiklama: (s, e) => Kaydet()),
                FormAraclari.Buton("Yükle...", tiklama: (s, e) => Yukle()), FormAraclari.Buton("Kapat", tiklama: (s, e) => Close())));
            Load += (s, e) => Doldur();
        }

        /// <summary>OwnerControl is set by the LayoutControl after construction, so the items are read on Load.</summary>
        void Doldur() {
            yukleniyor = true;
            liste.Items.Clear();
            if (OwnerControl != null)
                foreach (var item in OwnerControl.Items.OfType<LayoutControlItem>().Where(i => i.Control != null && i.Name != null))
                    liste.Items.Add(new Oge { Item = item }, !OwnerControl.HiddenItems.Contains(item));
            yukleniyor = false;
        }

        void Goster(LayoutControlItem item, bool gorunur) {
            // Both the control's visibility and the HiddenItems list are updated; the Contains
            // check keeps an item from being added twice.
            item.Control.Visible = gorunur;
            if (gorunur) OwnerControl.HiddenItems.Remove(item);
            else if (!OwnerControl.HiddenItems.Contains(item)) OwnerControl.HiddenItems.Add(item);
        }

        void Kaydet() {
            if (OwnerControl == null) return;
            // The dialog opens in the LayoutControl's own default save folder.
            using (var d = new SaveFileDialog { Filter = "Düzen (*.xml)|*.xml", DefaultExt = "xml", InitialDirectory = OwnerControl.OptionsCustomizationForm.DefaultSaveDirectory })
                if (d.ShowDialog(this) == DialogResult.OK) OwnerControl.SaveLayoutToXml(d.FileName);
        }

        void Yukle() {
            if (OwnerControl == null) return;
            using (var d = new OpenFileDialog { Filter = "Düzen (*.xml)|*.xml", InitialDirectory = OwnerControl.OptionsCustomizationForm.DefaultRestoreDirectory })
                if (d.ShowDialog(this) == DialogResult.OK) {
                    OwnerControl.RestoreLayoutFromXml(d.FileName);
                    // A restored layout can hide or show different items, so the list is rebuilt
                    // from it.
                    Doldur();
                }
        }
    }
}
