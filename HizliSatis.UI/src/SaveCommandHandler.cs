/*
 * Claims the save, save-as and closing commands of a DevExpress report designer panel and writes
 * the panel's layout into the PrintLayout folder under the application path. A non-empty Tag is
 * used as the file name, so an existing layout is overwritten. Otherwise a new Evrak_NN.frm name
 * is numbered from the count of .frm files, past any name already taken, and kept as the Tag. The
 * panel is then marked saved.
 */
using System.IO;
using DevExpress.XtraReports.UserDesigner;
using HizliSatis.Core.Helper;

namespace HizliSatis.UI
{
    public class SaveCommandHandler : ICommandHandler
    {
        private XRDesignPanel panel;
        public SaveCommandHandler(XRDesignPanel panel)
        {
            this.panel = panel;
        }

        public void HandleCommand(ReportCommand command, object[] args)
        {
            Save();
        }

        /// <summary>
        /// Returns true exactly when useNextHandler is set false, so the three save-related
        /// commands stop here and every other command passes to the next handler; Closing also
        /// saves, with no prompt.
        /// </summary>
        public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
        {
            switch (command)
            {
                case ReportCommand.SaveFile:
                case ReportCommand.SaveFileAs:
                case ReportCommand.Closing:
                    useNextHandler = false;
                    break;
                default:
                    useNextHandler = true;
                    break;
            }

            return !useNextHandler;
        }

        private void Save()
        {
            if (panel.Report.Tag != null && !string.IsNullOrEmpty(panel.Report.Tag.ToString()))
                panel.Report.SaveLayout(Path.Combine(IOHelper.GetAppPath(), "PrintLayout", panel.Report.Tag.ToString()));
            else
            {
                var files = IOHelper.GetFiles(IOHelper.GetAppPath(), "PrintLayout", "*.frm");
                // Example: with 3 .frm files found, the count plus one gives 4, formatted "00" as
                // Evrak_04.frm.
                // The next number whose file is not there yet (the count alone can name an existing file),
                // kept as the report's Tag so that later saves of this layout overwrite it.
                var no = files.Count + 1;
                while (File.Exists(Path.Combine(IOHelper.GetAppPath(), "PrintLayout", "Evrak_" + no.ToString("00") + ".frm"))) no++;
                panel.Report.Tag = "Evrak_" + no.ToString("00") + ".frm";
                panel.Report.SaveLayout(Path.Combine(IOHelper.GetAppPath(), "PrintLayout", panel.Report.Tag.ToString()));
            }

            panel.ReportState = ReportState.Saved;
        }
    }
}
