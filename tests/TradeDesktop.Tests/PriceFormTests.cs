using System;
using System.Data;
using System.IO;
using System.Linq;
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
            decimal discount = HelperObject.ObjectToDecimal(TestSession.Scalar(
                "SELECT TradePriceDiscount FROM ReceivableAccount WHERE Oid = " + ClientApplicationManager.Instance.AccountOid));

            DataTable byCode = Search("CAB", "");
            Assert.Equal("Request Complete. 4 records read", this.priceForm.StatusStripText);
            Assert.Equal(new[] { "CAB1.5TPS", "CAB2.5TPS", "CAB4.0TPS", "CABFLEX3C" }, byCode.Rows.Cast<DataRow>().Select(row => (string)row["Code"]).OrderBy(code => code));
            foreach (DataRow row in byCode.Rows)
            {
                decimal sellingPrice = HelperObject.ObjectToDecimal(row["SellingPrice"]);
                Assert.Equal(Math.Round(sellingPrice * (1 - discount / 100), 4), HelperObject.ObjectToDecimal(row["YourPrice"]));
            }

            DataTable byWords = Search("downlight led", "");
            Assert.Equal("downlight led", TestSession.Field<GeneralTextEdit>(this.priceForm, "generalTextEdit_Keywords").Text);
            Assert.Equal(new[] { "LED10W", "LED13W" }, byWords.Rows.Cast<DataRow>().Select(row => (string)row["Code"]).OrderBy(code => code));

            Search("", "");
            Assert.Equal("Code or Keywords must be entered", this.priceForm.StatusStripText);
        }

        [Fact]
        public void ImportFilesAreDownloadedFromTheSite()
        {
            File.Delete(@"C:\RdStt.ASC");
            File.Delete(@"C:\RdStk.ASC");

            TestSession.Call(this.priceForm, "button_VeldazoImportFiles_Click", this.priceForm, EventArgs.Empty);

            string[] stockTypeLines = File.ReadAllLines(@"C:\RdStt.ASC");
            Assert.Equal(TestSession.Query("SELECT Oid FROM StockType").Rows.Count, stockTypeLines.Length);
            string[] stockLines = File.ReadAllLines(@"C:\RdStk.ASC");
            Assert.Equal(TestSession.Query("SELECT Oid FROM Stock WHERE ObsoleteDate IS NULL").Rows.Count, stockLines.Length);
            Assert.Contains(stockLines, line => line.StartsWith("CAB2.5TPS,"));
            Assert.StartsWith("Finished Downloading", this.priceForm.StatusStripText);
        }
    }
}
