/*
 * Runs a helpdesk health check of the point-of-sale setup and also serves as a SQL console and
 * HTTP tester. A background worker resets the status images and runs the checks for scale, cash
 * register, document sync and promotions. Each check writes a display message to a label's Text,
 * which may carry link markup handled by OnHyperlinkClick, and a plain sentence to the label's
 * Tag; btnReport later reads those Tags. TotalMemory is set by LoadSystemProperties and read by
 * GetMemoryUsage and the report, so system properties must load before either is used. The query
 * tab lists tables and columns, runs text through _dataService, and exports or prints the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using HizliSatis.Core.Dto.Yazarkasa;
using HizliSatis.Core.Extensions;
using DevExpress.XtraSplashScreen;
using HizliSatis.Core.Helper;
using HizliSatis.Data.Entities;
using HizliSatis.HelpDesk.Dto;
using HizliSatis.HelpDesk.Reports;
using HizliSatis.Service;
using HizliSatis.Service.Interfaces;
using HizliSatis.Core.Dto;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DevExpress.XtraGrid.Views.Grid;
using System.Diagnostics;

namespace HizliSatis.HelpDesk.Forms
{
    public partial class frmMain : XtraForm
    {
        /// <summary>
        /// Checks the branches in order: scale disabled, then a configured port that opens, then an
        /// empty port, then a configured port that fails. Only the last branch shows the link that
        /// opens frmScaleInfo. In every branch Tag gets a sentence without link markup, so the
        /// report never contains the markup.
        /// </summary>
        public void CheckScales()
        {
            var teraziModeli = SettingsManager.AppSettings.TeraziModeli;
            var teraziPort = SettingsManager.AppSettings.TeraziPort;

            if (teraziModeli == TeraziModelleri.Terazisiz)
            {
                Invoke((MethodInvoker)delegate
                {
                    LblScaleStatus.Text = "Terazi kullanılmıyor.";
                    LblScaleStatus.Tag = LblScaleStatus.Text;
                    SetImage(peScaleStatus, StatusTypes.Forbid);
                    HLScaleStatus.Visible = false;
                });
                return;
            }

            // The IsNullOrEmpty test comes first, so CheckPort is never called with an empty port.
            if (!string.IsNullOrEmpty(teraziPort) && TeraziHelper.CheckPort(teraziPort))
            {
                Invoke((MethodInvoker)delegate
                {
                    LblScaleStatus.Text = "Terazi bağlantısı başarılı";
                    LblScaleStatus.Tag = LblScaleStatus.Text;
                    HLScaleStatus.Visible = false;
                    SetImage(peScaleStatus, StatusTypes.Success);
                });
                return;
            }

            // eğer terazi port girilmemiş ise
            if (string.IsNullOrEmpty(teraziPort))
            {
                Invoke((MethodInvoker)delegate
                {
                    LblScaleStatus.Text = "Terazi port tanımlamamış." + "<href=https://help.example/s/article/quick-sale-v1-23>Buluo</href>" + "'da incele.";
                    LblScaleStatus.Tag = "Terazi port tanımlanmamış.";
                    HLScaleStatus.Visible = false;
                    SetImage(peScaleStatus, StatusTypes.Error);
                });
                return;
            }

            // Reached only with a non-empty port whose first CheckPort call failed; the port is
            // checked a second time here before the error is shown.
            if (!TeraziHelper.CheckPort(teraziPort))
            {
                Invoke((MethodInvoker)delegate
                {
                    LblScaleStatus.Text = "Terazi bağlantısında hata var." + "<href=https://help.example/s/article/quick-sale-v1-23>Buluo</href>" + "'da incele.";
                    LblScaleStatus.Tag = "Terazi port hatası.";
                    HLScaleStatus.Visible = true;
                    SetImage(peScaleStatus, StatusTypes.Error);
                });
                return;
            }
        }

        /// <summary>
        /// Starts the cash register through _yazarkasaService and turns the result into a status. A
        /// null result means no reply. A failed result is matched against known error phrases to
        /// pick a clearer message. Any other result counts as success. HLCashDrawerStatus is hidden
        /// only when no register is configured; the other branches leave its visibility as it was.
        /// </summary>
        private void CheckDrawer()
        {
            try
            {
                if (SettingsManager.AppSettings.YazarkasaTipi == YazarkasaTipleri.Yok)
                {
                    Invoke((MethodInvoker)delegate
                    {
                        LblCashDrawerStatus.Text = "Yazarkasa Kullanılmıyor";
                        LblCashDrawerStatus.Tag = LblCashDrawerStatus.Text;
                        SetImage(peCashDrawerStatus, StatusTypes.Forbid);
                        HLCashDrawerStatus.Visible = false;
                    });
                    return;
                }
                var result = _yazarkasaService.Start();

                Invoke((MethodInvoker)delegate
                {
                    if (result == null)
                    {
                        SetImage(peCashDrawerStatus, StatusTypes.Error);
                        LblCashDrawerStatus.Text = "Yazarkasadan yanıt alınamadı. Lütfen ethernet/com port bağlantılarınızı kontrol ediniz." + "<href=https://help.example/s/article/cash-register-problem>Buluo</href>" + "'da incele.";
                        LblCashDrawerStatus.Tag = LblCashDrawerStatus.Text;
                    }
                    else if (!result.Success)
                    {
                        SetImage(peCashDrawerStatus, StatusTypes.Error);
                        // The error message is lowercased before the search, so "ACK Alınamadı" and
                        // "ack alınamadı" both match; a failed result must therefore carry a non-null
                        // ErrorMessage.
                        if (result.ErrorMessage.ToLower().Contains("ack alınamadı"))
                        {
                            LblCashDrawerStatus.Tag = "Cihaz kaynaklı bir hata bulunuyor (ACK Alınamadı).";
                            LblCashDrawerStatus.Text = "Cihaz kaynaklı bir hata bulunuyor. Yazarkasa firmanız ile iletişime geçin." + "<href=https://help.example/s/article/cash-register-problem>Buluo</href>" + "'da incele.";
                        }
                        else if (result.ErrorMessage.ToLower().Contains("port açılamadı"))
                        {
                            LblCashDrawerStatus.Tag = "Port Açılamadı hatası var.";
                            LblCashDrawerStatus.Text = "Port Açılamadı. Parametre ve bağlantı ayarlarını kontrol ediniz." + "<href=https://help.example/s/article/port-cannot-open>Buluo</href>" + "'da incele.";
                        }
                        else
                        {
                            // The code part appears only when ErrorCode has text; for example, code
                            // "12" and message "Zaman aşımı" give "…başarısız! Hata Kodu : 12 Hata
                            // Mesajı : Zaman aşımı", and a blank code leaves just the message.
                            LblCashDrawerStatus.Text = $"Yazarkasa bağlantısı başarısız! {(!string.IsNullOrWhiteSpace(result.ErrorCode) ? $"Hata Kodu : {result.ErrorCode}" : "")} Hata Mesajı : {result.ErrorMessage}";
                            LblCashDrawerStatus.Tag = LblCashDrawerStatus.Text;
                        }
                    }
                    else
                    {
                        LblCashDrawerStatus.Text = "Yazarkasa bağlantısı başarılı";
                        LblCashDrawerStatus.Tag = LblCashDrawerStatus.Text;
                        SetImage(peCashDrawerStatus, StatusTypes.Success);
                    }
                });
            }
            catch (Exception ex)
            {
                // The error image is set before the exception is rethrown, so the icon reflects
                // the failure even though the caller handles the exception.
                SetImage(peCashDrawerStatus, StatusTypes.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Any positive count of untransferred documents is an error and is included in the
        /// message, for example "Aktarılmayan 3 adet evrak bulunuyor."; any other count reports all
        /// documents as sent.
        /// </summary>
        private void CheckSync()
        {
            var count = _dataService.GetAktarilmayanEvrakSayisi();
            Invoke((MethodInvoker)delegate
            {
                if (count > 0)
                {
                    LblSyncStatus.Text = $"Aktarılmayan {count} adet evrak bulunuyor.";
                    LblSyncStatus.Tag = LblSyncStatus.Text;
                    SetImage(peSyncStatus, StatusTypes.Error);
                }
                else
                {
                    LblSyncStatus.Text = "Tüm evraklar aktarılmış";
                    LblSyncStatus.Tag = LblSyncStatus.Text;
                    SetImage(peSyncStatus, StatusTypes.Success);
                }
            });
        }

        private void CheckPromotions()
        {
            // A null reply from the API becomes an empty list, which leads to the "all up to date"
            // result rather than an error.
            var promosyonTanimlari =
                _apiService.GetPromotionDefinitions(new DateTime(1899, 1, 1)) ??
                new List<PromosyonTanim>();
            var localData = _promotionService.GetPromosyonTanimlari();
            // Keeps the codes of server definitions that have no local definition with the same
            // Kodu. Extra local definitions are not reported. For example, server A, B, C against
            // local A gives ["B", "C"].
            var eksikPromosyonlar = promosyonTanimlari
                .Where(promosyonTanim =>
                    localData.FirstOrDefault(tanim => promosyonTanim.Kodu == tanim.Kodu) is null)
                .Select(promosyonTanim => promosyonTanim.Kodu).ToList();

            if (eksikPromosyonlar.Any())
            {
                // One missing code gives the singular "promosyon" and more give "promosyonlar", so
                // the example above reads "B,C kodlu promosyonlar eksik".
                var promosyonlar = eksikPromosyonlar.Count > 1 ? "promosyonlar" : "promosyon";
                // Unlike the label-based checks, this result is added to the _healthChecks list
                // with the "Veri Aktarımı" category.
                _healthChecks.Add(HealthCheck.Add(
                    $"Promosyon tanımları güncel değil! {string.Join(",", eksikPromosyonlar)} kodlu {promosyonlar} eksik",
                    "Veri Aktarımı",
                    false,
                    StatusTypes.Error));
            }
            else
            {
                _healthChecks.Add(HealthCheck.Add(
                    $"Tüm promosyonlar güncel.",
                    "Veri Aktarımı",
                    true,
                    StatusTypes.Success));
            }
        }

        private void HLCashDrawerStatus_Click(object sender, EventArgs e)
        {
            // The dialog receives the same _yazarkasaService that CheckDrawer uses on the worker,
            // so it opens only while the worker is idle.
            if (!backgroundWorker1.IsBusy)
            {
                var form = new frmCashDrawerInfo(_yazarkasaService)
                {
                    StartPosition = FormStartPosition.CenterScreen
                };
                form.ShowDialog();
            }
            else
            {
                XtraMessageBox.Show("Arka plan işlemleri çalışıyor lütfen tamamlandıktan sonra tekrar deneyiniz.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Bilgisayar özellikleri doldurulur
        /// </summary>
        private void LoadSystemProperties()
        {
            //Çalışan PC nin adını getirir
            lblMachineName.Text = SystemInformation.ComputerName;
            lblMachineId.Text = SecurityHelper.GetMachineCode();
            // Win32_OperatingSystem reports TotalVisibleMemorySize in kilobytes, so dividing by
            // 1024*1024 gives gigabytes; for example, 8388608 KB becomes 8.00 and is shown as
            // "8.00 GB".
            using (var searcher = new System.Management.ManagementObjectSearcher("Select * From Win32_OperatingSystem"))
            using (var osList = searcher.Get())
            {
                foreach (var os in osList)
                {
                    using (os)
                    {
                        lblWindows.Text = os.GetPropertyValue("Caption").ToString();
                        TotalMemory = Convert.ToDouble(os["TotalVisibleMemorySize"]) / (1024 * 1024);
                        lblRam.Text = TotalMemory.ToString("N2") + " GB";
                    }
                }
            }

            // The text is built from the operating system's bitness (not the process's, which is
            // 32 bit on a 64-bit Windows too when the program runs as a 32-bit process) and the
            // logical processor count, for example "64 bit operating system , 8 processors".
            lblProcessorCount.Text = (Environment.Is64BitOperatingSystem
                ? "64 bit operating system , "
                : "32 bit oprating system , ") + Environment.ProcessorCount + " processors";
        }

        private void TmrRamUsage_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the used memory in GB as TotalMemory minus FreePhysicalMemory, which is also in
        /// kilobytes; for example, a total of 8.00 with 2097152 KB free gives 6.00. The result is 0
        /// when the query returns no rows. It is only meaningful after LoadSystemProperties has set
        /// TotalMemory.
        /// </summary>
        private double GetMemoryUsage()
        {
            using (var obj = new System.Management.ManagementObjectSearcher(new System.Management.ObjectQuery("SELECT * FROM Win32_OperatingSystem")))
            {
                double result = 0;
                foreach (System.Management.ManagementObject mo in obj.Get())
                {
                    var freeRam = Convert.ToDouble(mo["FreePhysicalMemory"]) / (1024 * 1024);
                    result = TotalMemory - freeRam;
                }

                return result;
            }
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            // This runs on the worker's thread, so the controls are read and changed on the UI
            // thread through Invoke (here, in the checks and for the system properties).
            Invoke((MethodInvoker)delegate
            {
                // The overlay covers the health-check page while the checks run; its handle is kept in
                // a field so the overlay can be closed later.
                handle = SplashScreenManager.ShowOverlayForm(tnpHealthCheck);

                spCashDrawer.Enabled = true;
                spScale.Enabled = true;
            });

            // Durumlara göre Image lerini düzenleyecek function
            SetImage(peCashDrawerStatus, StatusTypes.Success, 1);
            SetImage(peDatabaseStatus, StatusTypes.Success, 1);
            SetImage(peDataServiceStatus, StatusTypes.Success, 1);
            SetImage(peErpStatus, StatusTypes.Success, 1);
            SetImage(peNetworkStatus, StatusTypes.Success, 1);
            SetImage(peScaleStatus, StatusTypes.Success, 1);
            SetImage(peServerStatus, StatusTypes.Success, 1);
            SetImage(peSyncStatus, StatusTypes.Success, 1);

            StartHealthCheck();

            // System properties load after the checks have finished, so TotalMemory stays unset
            // until StartHealthCheck returns. The method sets a label on nearly every line and
            // waits on nothing but the local system query, so it runs whole on the UI thread.
            Invoke((MethodInvoker)LoadSystemProperties);
        }

        /// <summary>
        /// Looks for db.sdf relative to the current working directory and does nothing more than
        /// warn if it is missing. A corrupted database is written to the console; a repair that
        /// fails is shown to the user.
        /// </summary>
        private void HLDbRepair_Click(object sender, EventArgs e)
        {
            if (!File.Exists("db.sdf"))
            {
                XtraMessageBox.Show("Veritabanı yüklenmemiş,lütfen yükledikten sonra tekrar deneyiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }

            using (var engine = new System.Data.SqlServerCe.SqlCeEngine("Data Source=db.sdf;Max Database Size=4091;Password=<db-password>;"))
            {
                if (!engine.Verify())
                {
                    Console.WriteLine("Database is corrupted.");
                    try
                    {
                        // DeleteCorruptedRows discards rows that cannot be recovered, so a repair can
                        // reduce the data.
                        engine.Repair(null, System.Data.SqlServerCe.RepairOption.DeleteCorruptedRows);
                    }
                    catch (System.Data.SqlServerCe.SqlCeException error)
                    {
                        XtraMessageBox.Show(error.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void HLDataServiceStatus_Click(object sender, EventArgs e)
        {
            var dataServiceInfo = new frmDataServiceInfo();
            // Copies the plain status sentence from the Tag, so a data-service check must have set
            // it before this link is clicked.
            dataServiceInfo.LblDataServiceStatus.Text = LblDataServiceStatus.Tag.ToString();
            dataServiceInfo.ShowDialog();
        }

        private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // BackgroundWorker.RunWorkerAsync throws InvalidOperationException if the worker is
            // still busy from an earlier run, so a click during a run is left to that run.
            if (!backgroundWorker1.IsBusy)
                backgroundWorker1.RunWorkerAsync();
        }

        private void HLErpStatus_Click(object sender, EventArgs e)
        {
            var erpInfo = new frmErpInfo();

            erpInfo.ShowDialog();
        }

        private void HLScaleStatus_Click(object sender, EventArgs e)
        {
            var scaleInfo = new frmScaleInfo();
            // The message is fixed because this link is visible only after the port-failure branch
            // of CheckScales.
            scaleInfo.LblConnectionStatus.Text = "Teraziye bağlanılamadı, port bilgilerinizi kontrol ediniz ya da bağlantı kablonuzun doğru takıldığından emin olunuz";
            scaleInfo.ShowDialog();
        }

        private void btnReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Builds the report from the current settings, the status-label Tags and the machine
            // labels. Booleans are written as "Evet" or "Hayır" and enum settings by member name.
            // Every status label's Tag must already be set, or ToString on it throws.
            var report = new HealthCheckReport();

            var dto = new HealthCheckReportDto()
            {
                CashDrawerComPort = SettingsManager.AppSettings.YazarkasaPort,
                CashDrawerFiscalId = SettingsManager.AppSettings.FiscalID,
                CashDrawerIpAddress = SettingsManager.AppSettings.YazarkasaIP,
                CashDrawerModel = Enum.GetName(typeof(YazarkasaTipleri),
                    SettingsManager.AppSettings.YazarkasaTipi),
                CashDrawerStatus = LblCashDrawerStatus.Tag.ToString(),
                DatabaseStatus = LblDatabaseStatus.Tag.ToString(),
                DataServiceStatus = LblDataServiceStatus.Tag.ToString(),
                DiskCapacity = $"{GetDiskSize():n2} GB",
                DrawerPort = SettingsManager.AppSettings.CekmecePort,
                ExchangeIsActive = SettingsManager.AppSettings.DovizliIslem ? "Evet" : "Hayır",
                LabelPrinterIsRollPaper = SettingsManager.AppSettings.EtiketYaziciSurekliKagit ? "Evet" : "Hayır",
                LabelPrinterRowCount = SettingsManager.AppSettings.EtiketYaziciFisSatirSayisi,
                MachineId = lblMachineId.Text,
                MemoryCapacity = $"{TotalMemory:n2} GB", 
                PrinterIsRollPaper = SettingsManager.AppSettings.VarsayilanYaziciSurekliKagit ? "Evet" : "Hayır",
                PrinterRowCount = SettingsManager.AppSettings.VarsayilanYaziciFisSatirSayisi,
                ProcessorCount = lblProcessorCount.Text,
                ScaleComPort = SettingsManager.AppSettings.TeraziPort,
                ScaleFilePath = SettingsManager.AppSettings.TeraziPath,
                ScaleModel = Enum.GetName(typeof(TeraziModelleri),
                    SettingsManager.AppSettings.TeraziModeli),
                ScaleStatus = LblScaleStatus.Tag.ToString(),
                ServerStatus = LblServerStatus.Tag.ToString(),
                SyncStatus = LblSyncStatus.Tag.ToString(),
                SyncTime = SettingsManager.AppSettings.SyncInterval
            };


            var objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource();
            objectDataSource1.Name = "HealthCheckReportData";
            objectDataSource1.DataSource = dto;
            objectDataSource1.BeginUpdate();
            objectDataSource1.EndUpdate();
            // Fill loads the DTO into the object data source so the report's bindings can read its
            // properties.
            objectDataSource1.Fill();
            report.DataSource = objectDataSource1;

            report.ShowPreviewDialog();
        }

        private void btnShowLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new frmLogs();
            frm.ShowDialog();
        }

        private void lblMachineId_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Copies the machine id and confirms with a short alert, since the copy itself gives
            // no visible feedback.
            Clipboard.SetText(lblMachineId.Text);
            alertControl1.Show(this, "Bilgi", "Kopyalandı", "", Properties.Resources.apply_32x32);
        }

        private void HLSyncStatus_Click(object sender, EventArgs e)
        {
            var frm = new frmPendingDocuments();
            frm.ShowDialog();
        }

        /// <summary>
        /// Handles the href links embedded in status label Text and opens them with the system's
        /// default handler; empty links are ignored.
        /// </summary>
        private void OnHyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(e.Link))
            {
                Process.Start(e.Link);
            }
        }

        private void btnExecuteQuery_Click(object sender, EventArgs e)
        {
            ExecuteSqlQuery();
        }

        /// <summary>
        /// Clears the previous columns and data first, so a failed run never leaves stale results
        /// in the grid. A radio value of "0" runs the text as a query and shows the table. Any
        /// other value runs it as a command and shows the affected row count. Every exception,
        /// including a null radio value, ends in the message tab.
        /// </summary>
        private void ExecuteSqlQuery()
        {
            viewQueryResults.Columns.Clear();
            gridQueryResults.DataSource = null;
            try
            {
                if (radioGroup1.EditValue.ToString() == "0")
                {
                    var dt = _dataService.GetDataTable(reSqlQuery.Text);
                    gridQueryResults.DataSource = dt;
                    viewQueryResults.BestFitColumns(true);
                    tpSqlResult.SelectedPage = tnpResult;
                }
                else
                {
                    // For example, a command that updates three rows shows "3 satır etkilendi".
                    var affectedRows = _dataService.ExecuteSqlCommand(reSqlQuery.Text);
                    meMessages.Text = $"{affectedRows} satır etkilendi";
                    tpSqlResult.SelectedPage = tnpMessage;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Sorgu çalıştırılırken bir hata oluştu", "Hata", MessageBoxButtons.OK);
                meMessages.Text = $"{ex.Message}";
                tpSqlResult.SelectedPage = tnpMessage;
            }
        }

        private void btnSendRequest_Click(object sender, EventArgs e)
        {
            // SendRequest returns a pair: a success flag in Item1 and the response text in Item2.
            var result = _client.SendRequest(txtUrl.Text, cmbMethodType.Text, meBody.Text);
            if (result.Item1)
            {
                // A JSON body is read by JToken.Parse and rewritten with indentation; any other
                // body (plain text, HTML, empty) is shown as it came.
                string json;
                try { json = JToken.Parse(result.Item2).ToString(Formatting.Indented); }
                catch (JsonReaderException) { json = result.Item2; }
                meResult.Text = json;
            }
            else
            {
                meResult.Text = result.Item2;
            }
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // The dialog result is ignored; a cancelled dialog leaves FileName empty, and the
            // blank check below then skips the export.
            var sf = new SaveFileDialog {Title = "Excel Dosyası", DefaultExt = ".xls"};
            sf.ShowDialog();
            var fileName = sf.FileName;
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                viewQueryResults.ExportToXls(fileName);
                if (XtraMessageBox.Show("Dosya açılsın mı?", "Soru", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Process.Start(fileName);
                }
            }
        }

        private void btnExportToPdf_Click(object sender, EventArgs e)
        {
            // Follows the same flow as the Excel export: a blank file name skips the export, and
            // otherwise the user is asked whether to open the file.
            var sf = new SaveFileDialog { Title = "Pdf Dosyası", DefaultExt = ".pdf" };
            sf.ShowDialog();
            var fileName = sf.FileName;
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                viewQueryResults.ExportToPdf(fileName);
                if (XtraMessageBox.Show("Dosya açılsın mı?", "Soru", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Process.Start(fileName);
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            viewQueryResults.PrintDialog();
        }

        private void btnExportToJson_Click(object sender, EventArgs e)
        {
            // Works only when the grid holds a DataTable; after a command run the grid's
            // DataSource has been set to null.
            var dataTable = gridQueryResults.DataSource as DataTable;
            string json = JsonConvert.SerializeObject(dataTable);
            var sf = new SaveFileDialog { Title = "Json Dosyası", DefaultExt = ".json" };
            sf.ShowDialog();
            var fileName = sf.FileName;
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                File.WriteAllText(fileName, json);
            }
        }

        private void viewTableNames_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // A double click inserts text at the caret. In an empty editor it builds a full select
            // using the table name's first character as the alias, for example "Stok" gives
            // "Select S.* From Stok AS S". Otherwise it inserts the name with spaces around it.
            if (e.Clicks == 2)
            {
                var prefix = e.CellValue.ToString()[0];
                if (string.IsNullOrWhiteSpace(reSqlQuery.Text))
                {
                    SqlQueryAppendText($"Select {prefix}.* From {e.CellValue} AS {prefix}");
                }
                else
                {
                    SqlQueryAppendText($" {e.CellValue} ");
                }
            }
            else
            {
                try
                {
                    // A single click loads the clicked table's columns into the column grid, and
                    // errors are shown instead of propagating.
                    var cols = _dataService.GetTableColumns(e.CellValue.ToString());
                    gridTableColumns.DataSource = cols;
                }
                catch (Exception exception)
                {
                    XtraMessageBox.Show(exception.Message, "Hata");
                }
            }
        }

        private void reSqlQuery_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                ExecuteSqlQuery();
            }
        }

        private void viewTableColumns_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Clicks == 2)
            {
                // Inserts the double-clicked column name with a space on each side so it does not
                // run into the existing query text.
                SqlQueryAppendText($" {e.CellValue} ");
            }
        }

        private void SqlQueryAppendText(string text)
        {
            // The insert happens between BeginUpdateDocument and EndUpdateDocument on the caret
            // position's subdocument, and focus returns to the editor so typing can continue at
            // the new text.
            var docPosition = reSqlQuery.Document.CaretPosition;
            var subdoc = docPosition.BeginUpdateDocument();
            subdoc.InsertText(docPosition, text);
            docPosition.EndUpdateDocument(subdoc);
            reSqlQuery.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
