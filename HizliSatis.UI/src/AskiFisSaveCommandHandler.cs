/*
 * Writes the parked-sale layout from a report designer panel to the PrintLayout folder on save,
 * save-as or close. A Tag carrying a file name sends the layout back to that file. Without one the
 * name Park_NN.prk is made from the number of .prk files found plus one, and the panel is marked
 * saved.
 */
using System.IO;
using DevExpress.XtraReports.UserDesigner;
using HizliSatis.Core.Helper;

namespace HizliSatis.UI
{
    public class AskiFisSaveCommandHandler : ICommandHandler
    {
        private XRDesignPanel panel;
        public AskiFisSaveCommandHandler(XRDesignPanel panel)
        {
            this.panel = panel;
        }

        public void HandleCommand(ReportCommand command, object[] args)
        {
            Save();
        }

        /// <summary>
        /// Setting useNextHandler false for these commands keeps later handlers from also acting on
        /// them.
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
                var files = IOHelper.GetFiles(IOHelper.GetAppPath(), "PrintLayout", "*.prk");
                // Example: no .prk files yet gives a count of 0 and the name Park_01.prk.
                // The next number whose file is not there yet (the count alone can name an existing file),
                // kept as the report's Tag so that later saves of this layout overwrite it.
                var no = files.Count + 1;
                while (File.Exists(Path.Combine(IOHelper.GetAppPath(), "PrintLayout", "Park_" + no.ToString("00") + ".prk"))) no++;
                panel.Report.Tag = "Park_" + no.ToString("00") + ".prk";
                panel.Report.SaveLayout(Path.Combine(IOHelper.GetAppPath(), "PrintLayout", panel.Report.Tag.ToString()));
            }


            panel.ReportState = ReportState.Saved;
        }
    }
}
