/*
 * Probes the data service once, stores the outcome, then runs the login form as the main window.
 */
using HizliSatis.HelpDesk.Forms;
using HizliSatis.HelpDesk.Services;

using System;
using System.Windows.Forms;

namespace HizliSatis.HelpDesk {
    static class Program {
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Blocks before any form appears; failures give false instead of stopping startup.
            ApplicationMessages.DataServiceStatus = HealthCheckService.CheckDataService().IsSuccessful;

            Application.Run(new frmLogin());
        }
    }
}
