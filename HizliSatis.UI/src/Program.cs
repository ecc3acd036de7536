/*
 * The till's start: the sign-in form (on a new till the setup wizard, which restarts the program
 * when it is done), then the sales screen for the cashier who signed in.
 */
using System;
using System.Windows.Forms;

namespace HizliSatis.UI {
    static class Program {
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (var giris = new frmLogin(false)) {
                // Result stays null when the form closed for a restart after the setup.
                if (giris.ShowDialog() != DialogResult.OK || giris.Result == null) return;
                Application.Run(new frmMain(giris.Result));
            }
        }
    }
}
