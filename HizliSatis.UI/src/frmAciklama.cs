/*
 * Lets the user enter a document note on a touch screen and returns it through Aciklama after an
 * OK close; keyboard keys are typed into a 40-character memo.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace HizliSatis.UI
{
    public partial class frmAciklama : XtraForm
    {
        public string Aciklama { get; set; }

        public frmAciklama()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Aciklama = txtAciklama.Text;
            DialogResult = DialogResult.OK;
        }

        private void txtAciklama_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape and F2 also close with OK and keep the typed text, as the button does.
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.F2)
            {
                Aciklama = txtAciklama.Text;
                DialogResult = DialogResult.OK;
            }
        }

        private void ucxKeyboard1_KeyDown(string key)
        {
            // SendKeys types into the focused control, so the memo is focused first.
            txtAciklama.Focus();
            SendKeys.Send(key);
        }

    }
}
