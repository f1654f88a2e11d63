/*
 * Lets the user look up stock by code or keywords and download server-prepared stock files to
 * local disk. HandleSearch queries the trade service and binds the first returned table to the
 * grid. The download handlers ask the server to build a file, then DoDownload runs
 * backgroundWorker_Download to fetch it from the web service's export folder while pumping UI
 * messages until the worker finishes. The worker reports progress to the UI thread through
 * UpdateProgress with Invoke, and leaves any failure text in ErrorMessage, which
 * RunWorkerCompleted and the import-files handler read afterwards. Both services are fetched in
 * PriceForm_Load, so searching and downloading need the form to have loaded first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Net;

namespace Veldazo
{
    public partial class PriceForm : BaseBrowseForm
    {
        /// <summary>
        /// Its signature matches UpdateProgress, so the worker thread can marshal progress text
        /// onto the UI thread with Invoke.
        /// </summary>
        private delegate void UpdateProgessCallback(Int64 BytesRead, Int64 TotalBytes,string feedback);
        private TradeDesktopService  tService;
        private CommonService cService;
        /// <summary>
        /// Assigned on the worker thread during DoWork and closed there in its catch and finally
        /// blocks.
        /// </summary>
        Stream StreamResponse = null;
        Stream StreamLocal = null;
        HttpWebRequest WebDownloadRequest = null;
        HttpWebResponse WebDownloadResponse = null;
        /// <summary>
        /// Last computed download percentage; being static, it is shared by every PriceForm
        /// instance.
        /// </summary>
        static int PercentProgress;
        /// <summary>
        /// Cleared at the start of each worker run and set to the exception message on failure;
        /// callers read it after DoDownload returns to decide whether to go on.
        /// </summary>
        private string ErrorMessage;
        private string StockFileName;
        /// <summary>
        /// Start time used by the import-files handler to time the server's preparation of the
        /// stock type file.
        /// </summary>
        DateTime Before;
        public PriceForm()
        {
            InitializeComponent();
        }
        public override Boolean HandleAccept()
        {
            return true;
        }

        public override Boolean HandleCancel()
        {
            return true;
        }

        /// <summary>
        /// tService and cService stay null until this runs, so search and download handlers depend
        /// on it.
        /// </summary>
        private void PriceForm_Load(object sender, EventArgs e)
        {
            base.SetDefaultControlDetails(this.dataGridViewBase1);
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            this.tService = ClientApplicationManager.Instance.Factory.GetTradeDesktopService();
        }

        public override void HandleClear()
        {
            this.generalTextEdit_Code.Text = "";
            this.generalTextEdit_Keywords.Text = "";
            this.dataGridViewBase1.DataSource = null;
            generalTextEdit_Code.Focus();
        }

        /// <summary>
        /// Reads the two text boxes, sends them to TradeGetStockDataSet and binds the first table
        /// of the result. When FieldCount finds more than one space-separated field in the code
        /// box, that text is merged into the keywords with AddWithSpace and the code is cleared,
        /// and both boxes are updated to show what was actually sent.
        /// </summary>
        public override void HandleSearch()
        {
            try
            {
                DataSet ds;
                DataTable dt;
                string code = generalTextEdit_Code.Text;
                string keywords = generalTextEdit_Keywords.Text;
                int accountOid = ClientApplicationManager.Instance.AccountOid;
                if (String.IsNullOrEmpty(code) && String.IsNullOrEmpty(keywords))
                {
                    generalTextEdit_Code.Focus();
                    // Thrown so that the catch below shows the message in the status strip, like
                    // any service error.
                    throw new Exception("Code or Keywords must be entered");
                }

                code = code.Trim();
                keywords = keywords.Trim();
                if (code.FieldCount(' ') > 1)
                {
                    keywords = keywords.AddWithSpace(code);
                    code = "";
                    this.generalTextEdit_Keywords.Text = keywords;
                    this.generalTextEdit_Code.Text = code;
                }

                this.DisplayProgress("Requesting Data, Please wait...");
                ds = tService.TradeGetStockDataSet(0,code, keywords);
                dt = ds.Tables[0];
                this.DisplayProgress("Request Complete. " + dt.Rows.Count.ToString()+ " records read");
                dataGridViewBase1.DataSource = dt;
                // Rows are shown sorted ascending by the Code column.
                dataGridViewBase1.Sort(this.Column1, ListSortDirection.Ascending);
                // Keyboard focus goes to the results when there are rows, otherwise back to the
                // code box for another search.
                if (dt.Rows.Count > 0) 
                    dataGridViewBase1.Focus();
                else
                    generalTextEdit_Code.Focus();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
            finally
            {
                // Cursors are reset whether or not the request failed.
                this.Cursor = Cursors.Default;
                this.dataGridViewBase1.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks the server to build a stock file and returns its server-side name. The format test
        /// uses ToUpper, so "csv" and "CSV" both call TradeGetStockCSV(onlyBought); any other value
        /// calls TradeGetStockASC(true) and ignores onlyBought. Elapsed time is cast to int, so 2.7
        /// seconds is reported as 2.
        /// </summary>
        private string PrepareStockFile(string asc_csv,bool onlyBought)
        {
            string fileName ="";
            DateTime Before,After;
            TimeSpan Span;
            Before = DateTime.Now;
            this.DisplayProgress("Requesting Server to create download file,  Please wait...");
            if (asc_csv.ToUpper() == "CSV")
            {
                fileName = tService.TradeGetStockCSV(onlyBought);
            }
            else
            {
                fileName = tService.TradeGetStockASC(true);
            }
            After = DateTime.Now;
            Span = After - Before;
            this.DisplayProgress("Request Complete.  The Server prepared the download file in " + ((int)Span.TotalSeconds).ToString() + " Seconds");
            return fileName;
        }

        /// <summary>
        /// RunWorkerAsync takes one argument, so both names are joined with a tab and split again
        /// in DoWork. The DoEvents loop makes the call return only after the download ends, while
        /// still letting the UI thread process the worker's Invoke calls; a wait that did not pump
        /// messages would leave those Invoke calls blocked.
        /// </summary>
        private void DoDownload(string webFileName,String localFileName)
        {
            DisableDownloadButtons();
            backgroundWorker_Download.RunWorkerAsync(webFileName + "\t" + localFileName);
            while (backgroundWorker_Download.IsBusy)
            {
                Application.DoEvents();
            }
        }


        private void backgroundWorker_Download_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                BackgroundWorker bw = sender as BackgroundWorker;
                ErrorMessage = "";
                string arg1 = e.Argument.ToString();
                // A tab inside either file name would shift the split parts.
                string[] fileArgument = arg1.Split('\t');

                
                
                string webFileName = fileArgument[0];
                string localFileName = fileArgument[1];
                string WebServiceBase = cService.GetWebServiceApplicationBase();
                string webUri = System.Security.Policy.Site.CreateFromUrl(WebServiceBase).Name;
                // The base is used as returned, so it has to end with a separator for "export/" to
                // join onto it.
                webUri = WebServiceBase + "export/"+webFileName;
                Uri UriTarget = new Uri(webUri);
                base.Invoke(new UpdateProgessCallback(this.UpdateProgress),0,0, "(waiting 1 second) Preparing to get " + webUri);
                WebDownloadRequest = (HttpWebRequest)HttpWebRequest.Create(UriTarget);
                // Timeout is in milliseconds, so 100000 is 100 seconds.
                WebDownloadRequest.Timeout = 100000;                  
                WebDownloadRequest.KeepAlive = true;
                WebDownloadRequest.UserAgent = "Veldazo Trade Desktop Client";
                WebDownloadRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // This pause matches the "waiting 1 second" message sent just above.
                System.Threading.Thread.Sleep(1000);

                base.Invoke(new UpdateProgessCallback(this.UpdateProgress), 0, 0, "Requesting Response");
                // A WebException is turned into a message holding a timeout note and the server's
                // status description when present; the rethrown exception reaches the outer catch
                // and ends up in ErrorMessage.
                try
                {
                    WebDownloadResponse = (HttpWebResponse)WebDownloadRequest.GetResponse();
                }
                catch (System.Net.WebException ex)
                {
                    string Message = "Web Server Not Responding:";
                    if (ex.Status == System.Net.WebExceptionStatus.Timeout)
                    {
                        Message  = Message + "Internet is slow or web site is too busy";
                    }
                    if (ex.Response != null)
                    {
                        Message = Message + " " + ((HttpWebResponse)ex.Response).StatusDescription;
                        ex.Response.Close();
                    }
                    throw new Exception(Message);
                }
                catch(Exception ex)
                {
                    string Message = "Download Error:" + ex.Message;
                    throw new Exception(Message);
                }
                if (WebDownloadResponse == null)
                {
                    throw new Exception("Web Site Not Responding");
                }

                Int64 TotalBytes = WebDownloadResponse.ContentLength;
                
                base.Invoke(new UpdateProgessCallback(this.UpdateProgress), 0, 0, "Getting Response");
                StreamResponse = WebDownloadResponse.GetResponseStream();
                StreamLocal = new FileStream(localFileName, FileMode.Create, FileAccess.Write, FileShare.None);
                //Download the file and write it to disk
                Int32 bytesSize = 0;
                // The file is copied in 10 KB chunks.
                Byte[] downloadBuffer = new Byte[10 * 1024];
                bool Cancelled = false;
                // Reading stops when Read returns 0 or when cancellation is seen; the chunk read
                // at that point is not written, and e.Cancel lets RunWorkerCompleted report a
                // cancelled download. Progress uses the local stream length, which is the number
                // of bytes written so far.
                while (!Cancelled && (bytesSize = StreamResponse.Read(downloadBuffer, 0, downloadBuffer.Length)) > 0)
                {
                    if (bw.CancellationPending)
                    {
                        e.Cancel = true;
                        Cancelled = true;
                    }
                    else
                    {
                        StreamLocal.Write(downloadBuffer, 0, bytesSize);
                    };
                    if(!bw.CancellationPending)
                        base.Invoke(new UpdateProgessCallback(this.UpdateProgress), StreamLocal.Length, TotalBytes,"");
                }
            }
            catch (Exception ex)
            {
                // The error is recorded rather than rethrown, so e.Error stays null and
                // RunWorkerCompleted relies on ErrorMessage.
                if (StreamResponse != null)
                    StreamResponse.Close();
                if (StreamLocal != null)
                    StreamLocal.Close();
                ErrorMessage = ex.Message;
            }
            finally
            {
                // A closed stream reports CanRead and CanWrite as false, so streams already closed
                // in the catch are not closed again.
                if (StreamResponse != null && StreamResponse.CanRead)
                    StreamResponse.Close();
                if (StreamLocal != null && StreamLocal.CanWrite)
                    StreamLocal.Close();
            }
        }

        private void backgroundWorker_Download_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.StatusStripText = e.ToString();
        }

        /// <summary>
        /// An error takes precedence over cancellation; the download buttons are re-enabled in
        /// every case.
        /// </summary>
        private void backgroundWorker_Download_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null || !String.IsNullOrEmpty(ErrorMessage))
            {
                string Message = String.Format("An error occurred: {0}", ErrorMessage);
                MessageBox.Show(Message);
            } 
            else if (e.Cancelled)
            {
                this.DisplayProgress("Cancelled Download");
            }
            else
            {
                this.DisplayProgress("Finished Download");
            }
            EnableDownloadButtons();
        }

        /// <summary>
        /// An empty feedback string means a byte-count update. For 5120 of 20480 bytes the Int64
        /// arithmetic gives 5120*100/20480 = 25, shown as "Downloaded 5120 of 20480 (25%)"; any
        /// other text is shown as it stands.
        /// </summary>
        private void UpdateProgress(Int64 bytesRead, Int64 totalBytes,string feedback)
        {
            if (feedback == null ||  feedback.Length == 0)
            {
                PercentProgress = System.Convert.ToInt32((bytesRead) * 100 / totalBytes);
                this.DisplayProgress("Downloaded "
                    + bytesRead + " of " + totalBytes + " (" + PercentProgress + "%)");
            }
            else
                this.DisplayProgress(feedback);
        }

        private void EnableDownloadButtons()
        {
            this.Button_DownloadStockCSV.Enabled = true;
            this.Button_DownloadStockCSVBought.Enabled = true;
            this.button_VeldazoImportFiles.Enabled = true;
        }

        private void DisableDownloadButtons()
        {
            this.Button_DownloadStockCSV.Enabled = false;
            this.Button_DownloadStockCSVBought.Enabled = false;
            this.button_VeldazoImportFiles.Enabled = false;
        }

        /// <summary>
        /// Disables the buttons, has the server build a CSV of all items, then offers a save dialog
        /// defaulting to the temp folder plus "PriceList" and the day in ddMMyy form. DoDownload
        /// blocks until the file is written; if the dialog is cancelled, the server file is
        /// prepared but nothing is downloaded. The finally block re-enables the buttons either way.
        /// </summary>
        private void Button_DownloadStockCSV_Click(object sender, EventArgs e)
        {
            try
            {
                DisableDownloadButtons();
                string newWebFileName = PrepareStockFile("CSV",false);
                string StockFileNameDefault = System.IO.Path.GetTempPath() + "PriceList" + System.DateTime.Today.ToString("ddMMyy");
                StockFileName = StockFileNameDefault;
                System.Windows.Forms.SaveFileDialog s = new System.Windows.Forms.SaveFileDialog();
                s.DefaultExt = ".CSV";
                s.Filter = "CSV Files (*.CSV)|*.CSV|txt files (*.txt)|*.txt";
                s.FilterIndex = 1;
                s.AddExtension = true;
                s.FileName = StockFileNameDefault;
                s.Title = "Save Full Stock File as CSV/txt";
                if (s.ShowDialog() == DialogResult.OK)
                {
                    this.StockFileName = s.FileName;
                    DoDownload(newWebFileName, StockFileName);
 
                }
                
            }

            catch (Exception ex)
            {
                string Message = String.Format("An error occurred: {0}", ex.Message);
                MessageBox.Show(Message);
            }
            finally
            {
                EnableDownloadButtons();
            }

        }

        /// <summary>
        /// Same flow as the full-stock download but with onlyBought set to true; only the two
        /// download buttons are disabled here.
        /// </summary>
        private void button_DownloadBought_Click(object sender, EventArgs e)
        {
            try
            {
                Button_DownloadStockCSVBought.Enabled = false;
                Button_DownloadStockCSV.Enabled = false;
                string newWebFileName = PrepareStockFile("CSV", true);
                string StockFileNameDefault = System.IO.Path.GetTempPath() + "PriceList" + System.DateTime.Today.ToString("ddMMyy");
                StockFileName = StockFileNameDefault;
                System.Windows.Forms.SaveFileDialog s = new System.Windows.Forms.SaveFileDialog();
                s.DefaultExt = ".CSV";
                s.Filter = "CSV Files (*.CSV)|*.CSV|txt files (*.txt)|*.txt";
                s.FilterIndex = 1;
                s.AddExtension = true;
                s.FileName = StockFileNameDefault;
                s.Title = "Save Full Stock File as CSV/txt";
                if (s.ShowDialog() == DialogResult.OK)
                {
                    this.StockFileName = s.FileName;
                    DoDownload(newWebFileName, StockFileName);
                }

            }

            catch (Exception ex)
            {
                string Message = String.Format("An error occurred: {0}", ex.Message);
                MessageBox.Show(Message);
            }
            finally
            {
                EnableDownloadButtons();
            }
        }

        /// <summary>
        /// Downloads two ASC files to fixed paths in sequence: the stock type file and then the
        /// stock file. Worker failures do not throw, so ErrorMessage is checked after each
        /// DoDownload, and the second file is skipped if the first failed.
        /// </summary>
        private void button_VeldazoImportFiles_Click(object sender, EventArgs e)
        {
            string SttPath = @"C:\RdStt.ASC";
            string StkPath = @"C:\RdStk.ASC";
            string WebFileName = "";
            string WebStkFileName;
            this.DisplayProgress("Creating " + SttPath);
            try
            {
                this.Before = DateTime.Now;
                // Repaints the form so the progress text shows before the blocking service call.
                this.Refresh();
                WebFileName = tService.TradeGetStockTypeASC();
                TimeSpan Lapsed = DateTime.Now - Before;
                this.DisplayProgress("Server Has Prepared Stock Type File " + ((int)Lapsed.TotalSeconds).ToString() + " Seconds");
                DoDownload(WebFileName, SttPath);
                if (!String.IsNullOrEmpty(ErrorMessage))
                    return;
                this.DisplayProgress("Creating " + StkPath);
                WebStkFileName = PrepareStockFile("ASC", false);
                DoDownload(WebStkFileName, StkPath);
                if (!String.IsNullOrEmpty(ErrorMessage))
                    return;
                this.DisplayProgress("Finished Downloading " + SttPath + "," + StkPath + ": From Veldazo choose the A:Import button to update Prices and Stock Types");
            }

            catch (Exception ex)
            {
                string Message = String.Format("An error occured: {0}", ex.Message);
                MessageBox.Show(Message);
            }
            finally
            {
            
                EnableDownloadButtons();
            }
 
        }

      
    }
}
