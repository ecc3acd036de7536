// Stand-in for DevExpress's image combo box settings (RepositoryItemImageComboBox) as a grid column editor: each
// value is shown as its item's image (from SmallImages) and, where text is needed (exports), its description.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls {
    public class ImageComboBoxItem {
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
    }
    public class ImageComboBoxItemCollection : List<ImageComboBoxItem> { }
}

namespace DevExpress.XtraEditors.Repository {
    public class RepositoryItemImageComboBox : RepositoryItemComboBox {
        /// <summary>An ImageCollection or an ImageList.</summary>
        public object SmallImages { get; set; }
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();

        ImageComboBoxItem Item(object value) => Items.FirstOrDefault(i => Equals(i.Value, value) || (i.Value != null && value != null && i.Value.ToString() == value.ToString()));

        public override string GetDisplayText(object editValue) => Item(editValue)?.Description ?? base.GetDisplayText(editValue);

        public Image GetImage(object value) {
            var i = Item(value);
            var liste = SmallImages is ImageCollection c ? c.Images : (SmallImages as ImageList)?.Images;
            return i == null || liste == null || i.ImageIndex < 0 || i.ImageIndex >= liste.Count ? null : liste[i.ImageIndex];
        }
    }
}
