/*
 * Tests the price form: searching the wholesaler's stock by code or keywords at the account's
 * discounted price, downloading the import files, and waiting on a slow download. The constructor
 * logs in and opens the form, and Search fills its two boxes, runs HandleSearch and returns the
 * grid's table. The slow download test answers the form's request from a local HttpListener that
 * waits a second and a half, after swapping the form's private service for SlowSite, which passes
 * every call through except the download base address.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Xunit;

namespace Veldazo.Tests
{
    public class PriceFormTests : IDisposable
    {
        private readonly PriceForm priceForm;

        public PriceFormTests()
        {
            TestSession.LoginAs("DEMO", "demo");
            this.priceForm = TestSession.Open(new PriceForm());
        }

        public void Dispose()
        {
            TestSession.CloseAll();
        }

        /// <summary>
        /// Both boxes are set on every call, so an earlier search cannot leave text behind.
        /// </summary>
        private DataTable Search(string code, string keywords)
        {
            TestSession.Field<GeneralTextEdit>(this.priceForm, "generalTextEdit_Code").Text = code;
            TestSession.Field<GeneralTextEdit>(this.priceForm, "generalTextEdit_Keywords").Text = keywords;
            this.priceForm.HandleSearch();

            return (DataTable)TestSession.Field<DataGridViewBase>(this.priceForm, "dataGridViewBase1").DataSource;
        }

        [Fact]
        public void SearchShowsTheWholesalersCurrentStockAtTheAccountsPrice()
        {
            // The account's discount percent, read straight from the database to compute the
            // expected prices.
            decimal discount = HelperObject.ObjectToDecimal(TestSession.Scalar(
                "SELECT TradePriceDiscount FROM ReceivableAccount WHERE Oid = " + ClientApplicationManager.Instance.AccountOid));

            DataTable byCode = Search("CAB", "");
            Assert.Equal("Request Complete. 4 records read", this.priceForm.StatusStripText);
            Assert.Equal(new[] { "CAB1.5TPS", "CAB2.5TPS", "CAB4.0TPS", "CABFLEX3C" }, byCode.Rows.Cast<DataRow>().Select(row => (string)row["Code"]).OrderBy(code => code));
            foreach (DataRow row in byCode.Rows)
            {
                decimal sellingPrice = HelperObject.ObjectToDecimal(row["SellingPrice"]);
                // YourPrice is the selling price less the discount, rounded to four places: 12.50
                // at 10% gives 11.25.
                Assert.Equal(Math.Round(sellingPrice * (1 - discount / 100), 4), HelperObject.ObjectToDecimal(row["YourPrice"]));
            }

            // Words typed into the code box are expected to be moved to the keywords box and
            // searched as words.
            DataTable byWords = Search("downlight led", "");
            Assert.Equal("downlight led", TestSession.Field<GeneralTextEdit>(this.priceForm, "generalTextEdit_Keywords").Text);
            Assert.Equal(new[] { "LED10W", "LED13W" }, byWords.Rows.Cast<DataRow>().Select(row => (string)row["Code"]).OrderBy(code => code));

            // With both boxes empty the search is refused with a status message.
            Search("", "");
            Assert.Equal("Code or Keywords must be entered", this.priceForm.StatusStripText);
        }

        [Fact]
        public void ImportFilesAreDownloadedFromTheSite()
        {
            // Deleted first so that reading them afterwards proves the click wrote them;
            // File.Delete does nothing when a file is absent.
            File.Delete(@"C:\RdStt.ASC");
            File.Delete(@"C:\RdStk.ASC");

            TestSession.Call(this.priceForm, "button_VeldazoImportFiles_Click", this.priceForm, EventArgs.Empty);

            string[] stockTypeLines = File.ReadAllLines(@"C:\RdStt.ASC");
            // One line per stock type, and one per stock item that is not obsolete.
            Assert.Equal(TestSession.Query("SELECT Oid FROM StockType").Rows.Count, stockTypeLines.Length);
            string[] stockLines = File.ReadAllLines(@"C:\RdStk.ASC");
            Assert.Equal(TestSession.Query("SELECT Oid FROM Stock WHERE ObsoleteDate IS NULL").Rows.Count, stockLines.Length);
            Assert.Contains(stockLines, line => line.StartsWith("CAB2.5TPS,"));
            Assert.StartsWith("Finished Downloading", this.priceForm.StatusStripText);
        }

        [Fact]
        public void DownloadWaitsForASiteThatTakesMoreThanASecondToAnswer()
        {
            CommonService site = ClientApplicationManager.Instance.Factory.GetCommonService();
            // The real file is fetched first, giving both the bytes the slow listener sends and
            // the expected content.
            string webFileName = ClientApplicationManager.Instance.Factory.GetTradeDesktopService().TradeGetStockTypeASC();
            byte[] file = new WebClient().DownloadData(site.GetWebServiceApplicationBase() + "export/" + webFileName);
            // The listener uses the port after the site's, on the same machine.
            string slowBase = "http://127.0.0.1:" + (new Uri(TestSession.Site).Port + 1) + "/";
            string localFileName = Path.GetTempFileName();

            using (HttpListener slowSite = new HttpListener())
            {
                slowSite.Prefixes.Add(slowBase);
                slowSite.Start();
                // Answers exactly one request, and only after 1.5 seconds, longer than the one
                // second in the test's name.
                Thread answer = new Thread(() =>
                {
                    HttpListenerContext context = slowSite.GetContext();
                    Thread.Sleep(1500);

                    try
                    {
                        context.Response.ContentLength64 = file.Length;
                        context.Response.OutputStream.Write(file, 0, file.Length);
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                        // The client gave up waiting.
                    }
                });
                answer.Start();
                // Replaces the form's private service so the download address points at the
                // listener.
                TestSession.SetField(this.priceForm, "cService", new SlowSite(site, slowBase));

                // Runs the worker body directly on this thread; its argument is the web file name
                // and the local path separated by a tab.
                TestSession.Call(this.priceForm, "backgroundWorker_Download_DoWork", new BackgroundWorker(), new DoWorkEventArgs(webFileName + "\t" + localFileName));
                // Joined inside the using block so the listener stays open until the answer has
                // been written.
                answer.Join();
            }

            // An empty ErrorMessage and an identical file show the download waited instead of
            // giving up.
            Assert.Equal("", TestSession.Field<string>(this.priceForm, "ErrorMessage"));
            Assert.Equal(file, File.ReadAllBytes(localFileName));
        }

        /// <summary>
        /// The site's services, with the download address of a site that starts to answer only after a second and a half.
        /// </summary>
        private class SlowSite : CommonService
        {
            /// <summary>
            /// Receives every call except the download base address.
            /// </summary>
            private readonly CommonService site;
            private readonly string slowBase;

            public SlowSite(CommonService site, string slowBase)
            {
                this.site = site;
                this.slowBase = slowBase;
            }

            public DataSet GetDataSetFromSql(string sql) { return this.site.GetDataSetFromSql(sql); }

            public DataTable GetDataTableFromSql(string sql) { return this.site.GetDataTableFromSql(sql); }

            public DataSet GetTaxDataSet(bool forUpdate, int taxOid) { return this.site.GetTaxDataSet(forUpdate, taxOid); }

            public string GetEntityDescription(int entityOid) { return this.site.GetEntityDescription(entityOid); }

            public string GetWebServiceApplicationBase() { return this.slowBase; }
        }
    }
}
