/*
 * Saves the label layout being designed when the designer panel issues save, save-as or closing.
 * It reuses the report's Tag as the file name when set, else numbers a fresh Etiket_NN.etk file in
 * the PrintLayout folder. It then sets the panel to the saved state.
 */
using System.IO;
using DevExpress.XtraReports.UserDesigner;
using HizliSatis.Core.Helper;

namespace HizliSatis.UI
{
    public class EtiketSaveCommandHandler : ICommandHandler
    {
        private XRDesignPanel panel;
        public EtiketSaveCommandHandler(XRDesignPanel panel)
        {
            this.panel = panel;
        }

        public void HandleCommand(ReportCommand command, object[] args)
        {
            Save();
        }

        /// <summary>
        /// Taking Closing here means closing the designer always writes the layout; other commands
        /// go on to later handlers.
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
            Directory.CreateDirectory(Path.Combine(IOHelper.GetAppPath(), "PrintLayout"));
            if (panel.Report.Tag != null && !string.IsNullOrEmpty(panel.Report.Tag.ToString()))
                panel.Report.SaveLayout(Path.Combine(IOHelper.GetAppPath(), "PrintLayout", panel.Report.Tag.ToString()));
            else
            {
                var files = IOHelper.GetFiles(IOHelper.GetAppPath(), "PrintLayout", "*.etk");
                // Example: two .etk files already present give Etiket_03.etk; ToString("00") keeps
                // at least two digits.
                // The next number whose file is not there yet (the count alone can name an existing file),
                // kept as the report's Tag so that later saves of this layout overwrite it.
                var no = files.Count + 1;
                while (File.Exists(Path.Combine(IOHelper.GetAppPath(), "PrintLayout", "Etiket_" + no.ToString("00") + ".etk"))) no++;
                panel.Report.Tag = "Etiket_" + no.ToString("00") + ".etk";
                panel.Report.SaveLayout(Path.Combine(IOHelper.GetAppPath(), "PrintLayout", panel.Report.Tag.ToString()));
            }

            panel.ReportState = ReportState.Saved;
        }
    }
}
