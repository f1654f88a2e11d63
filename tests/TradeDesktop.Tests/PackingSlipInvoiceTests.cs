/*
 * Exercises the form that assigns unassigned packing slip lines to invoices, covering pricing,
 * processed lines and new invoice numbers, and also the invoice edit form with its stock lookup.
 * The constructor logs in and opens the assign form, keeping its line and invoice grids; helpers
 * pick an invoice, select one line and press the private assign button with a discount and a
 * markup. HandleAccept saves, after which tests read the database directly. One test drives a
 * second form from a WinForms timer because the button that opens it is still running while that
 * form is open, and another changes the account's tax and restores it in a finally block.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
    public class PackingSlipInvoiceTests : IDisposable
    {
        /// <summary>
        /// Opened in the constructor; each test gets a fresh form because xUnit creates a new
        /// instance of the class for every test.
        /// </summary>
        private readonly AssignPackingSlipLineForm assignForm;
        private readonly DataGridViewBase lineGrid;
        private readonly DataGridViewBase invoiceGrid;

        public PackingSlipInvoiceTests()
        {
            TestSession.LoginAs("DEMO", "demo");
            this.assignForm = TestSession.Open(new AssignPackingSlipLineForm());
            this.lineGrid = TestSession.Field<DataGridViewBase>(this.assignForm, "dataGridViewBase_PackingSlipLine");
            this.invoiceGrid = TestSession.Field<DataGridViewBase>(this.assignForm, "dataGridViewBase_Invoice");
        }

        public void Dispose()
        {
            TestSession.CloseAll();
        }

        /// <summary>
        /// Single throws unless exactly one line carries that stock code, so each code used here
        /// must appear once in the seed data.
        /// </summary>
        private DataRow Line(string stockCode)
        {
            return ((DataTable)this.lineGrid.DataSource).Rows.Cast<DataRow>().Single(row => (string)row["StockCode"] == stockCode);
        }

        private void HighlightInvoice(string code)
        {
            this.invoiceGrid.SetRowVisibleInDataGridView(((DataTable)this.invoiceGrid.DataSource).Rows.Cast<DataRow>().Single(row => (string)row["Code"] == code));
        }

        private void SelectLine(string stockCode)
        {
            // Cleared first so only this line is selected when assigning; otherwise lines selected
            // earlier would be assigned again.
            this.lineGrid.ClearSelection();
            // Picks the grid row whose bound DataRowView wraps the same DataRow that Line found.
            this.lineGrid.Rows.Cast<DataGridViewRow>().Single(row => ((DataRowView)row.DataBoundItem).Row == Line(stockCode)).Selected = true;
        }

        /// <summary>
        /// Sets both percent controls, then invokes the assign click handler as the button would,
        /// with the form as sender.
        /// </summary>
        private void Assign(string stockCode, decimal discount, decimal markup)
        {
            SelectLine(stockCode);
            TestSession.Field<PercentEdit>(this.assignForm, "percentEdit_DiscountOff").DecimalValue = discount;
            TestSession.Field<PercentEdit>(this.assignForm, "percentEdit_MarkupOn").DecimalValue = markup;
            TestSession.Call(this.assignForm, "button_AssignToInvoice_Click", this.assignForm, EventArgs.Empty);
        }

        [Fact]
        public void LinesAreAssignedWithEachPricingRuleAndSaved()
        {
            // The query below keeps only lines with an Oid above this one, that is, the lines
            // added by this test.
            int lastLineOid = HelperObject.ObjectToInt(TestSession.Scalar("SELECT max(Oid) FROM TradeInvoiceLine"));
            HighlightInvoice("999");
            // Four lines, one per pricing rule: a discount, a negative discount, a markup, and
            // neither.
            Assign("SW1G", 10, 0);
            Assign("PS2G", -5, 0);
            Assign("LED10W", 0, 20);
            Assign("RCD40A", 0, 0);
            // An empty status line means none of the four assignments reported an error.
            Assert.Equal("", this.assignForm.StatusStripText);

            this.assignForm.HandleAccept();

            DataTable lines = TestSession.Query("SELECT Code, Price, DiscountPercent, CostPrice FROM TradeInvoiceLine WHERE Oid > " + lastLineOid + " AND TradeInvoice = (SELECT Oid FROM TradeInvoice WHERE Code = '999')");
            Func<string, DataRow> saved = code => lines.Rows.Cast<DataRow>().Single(row => (string)row["Code"] == code);
            Assert.Equal(6.95M, HelperObject.ObjectToDecimal(saved("SW1G")["Price"]));
            Assert.Equal(10M, HelperObject.ObjectToDecimal(saved("SW1G")["DiscountPercent"]));
            // A negative discount is expected to be saved with DiscountPercent 0, the price
            // carrying the difference instead.
            Assert.Equal(13.545M, HelperObject.ObjectToDecimal(saved("PS2G")["Price"]));
            Assert.Equal(0M, HelperObject.ObjectToDecimal(saved("PS2G")["DiscountPercent"]));
            // The markup applies to the cost price: 22.41 × 1.20 = 26.892.
            Assert.Equal(26.892M, HelperObject.ObjectToDecimal(saved("LED10W")["Price"]));
            Assert.Equal(22.41M, HelperObject.ObjectToDecimal(saved("LED10W")["CostPrice"]));
            Assert.Equal(89M, HelperObject.ObjectToDecimal(saved("RCD40A")["Price"]));

            // The service's own list of unassigned lines must no longer hold any of the four
            // codes.
            DataTable unassigned = ClientApplicationManager.Instance.Factory.GetTradeDesktopService().TradeGetUnassignedPackingSlipLineDataTable();
            Assert.DoesNotContain(unassigned.Rows.Cast<DataRow>(), row => new[] { "SW1G", "PS2G", "LED10W", "RCD40A" }.Contains((string)row["StockCode"]));
        }

        [Fact]
        public void LinesSetProcessedLeaveWhenSaved()
        {
            SelectLine("CABFLEX3C");
            TestSession.Call(this.assignForm, "button_SetProcessed_Click", this.assignForm, EventArgs.Empty);
            // Setting processed hides the line from the table's DefaultView at once, while the
            // DataRow itself stays until HandleAccept saves.
            Assert.Equal(0, ((DataTable)this.lineGrid.DataSource).DefaultView.Cast<DataRowView>().Count(view => (string)view["StockCode"] == "CABFLEX3C"));

            this.assignForm.HandleAccept();

            Assert.DoesNotContain(((DataTable)this.lineGrid.DataSource).Rows.Cast<DataRow>(), row => (string)row["StockCode"] == "CABFLEX3C");
            Assert.True(HelperObject.ObjectToBool(TestSession.Scalar("SELECT Processed FROM PackingSlipLine WHERE Stock = (SELECT Oid FROM Stock WHERE Code = 'CABFLEX3C')")));
        }

        [Fact]
        public void NewInvoiceTakesTheNextNumberAndIsSavedThroughTheInvoiceEditForm()
        {
            string accountSql = " FROM ReceivableAccount WHERE Oid = " + ClientApplicationManager.Instance.AccountOid;
            // The expected code is the account's last invoice number plus one, so a last number of
            // 1041 gives "1042".
            string nextNo = (HelperObject.ObjectToInt(TestSession.Scalar("SELECT TradeLastInvoiceNo" + accountSql)) + 1).ToString();
            Exception failure = null;

            // A WinForms timer ticks on the UI thread, so it runs inside the message loop that
            // keeps going while the click handler below has the invoice form open, and can drive
            // that form from there.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                // Ticks that come before the invoice form is visible do nothing and wait for the
                // next one.
                TradeInvoiceEdit invoiceEdit = Application.OpenForms.OfType<TradeInvoiceEdit>().FirstOrDefault(form => form.Visible);

                if (invoiceEdit == null)
                {
                    return;
                }

                // Stopped before driving the form, since OpenForm and the handlers below pump
                // messages and a further tick would start the same work again.
                timer.Stop();

                try
                {
                    Assert.Equal(nextNo, TestSession.Field<GeneralTextEdit>(invoiceEdit, "generalTextEdit_Code").Text);

                    // Choosing the client opens a client browse; searching for BAKER and accepting
                    // hands that client to the invoice.
                    TestSession.Call(invoiceEdit, "button_Client_Click", invoiceEdit, EventArgs.Empty);
                    TradeClientBrowse clientBrowse = TestSession.OpenForm<TradeClientBrowse>();
                    clientBrowse.upperCaseEdit_Code.Text = "BAKER";
                    clientBrowse.HandleSearch();
                    TestSession.Call(clientBrowse, "AcceptForm");

                    TradeStockSupplierLookup supplierLookup = TestSession.Field<TradeStockSupplierLookup>(invoiceEdit, "tradeStockSupplierLookup1");
                    // Typing a code and forcing the lookup resolves it to a stock item, which the
                    // add button then appends as an invoice line.
                    TestSession.Field<TextBox>(supplierLookup, "textEditCode").Text = "SW2G";
                    supplierLookup.HandleLeaveWhenTextChanged();
                    TestSession.Call(invoiceEdit, "button_AddSupplierStock_Click", invoiceEdit, EventArgs.Empty);

                    TestSession.Call(invoiceEdit, "AcceptForm");
                }
                catch (Exception e)
                {
                    // An assert failing inside the tick cannot fail the test directly, so the
                    // exception is kept for the check below and the form is closed so the click
                    // handler can return.
                    failure = e;
                    invoiceEdit.Close();
                }
            };
            timer.Start();

            TestSession.Call(this.assignForm, "button_NewInvoice_Click", this.assignForm, EventArgs.Empty);

            Assert.Null(failure);
            // The new invoice must appear in the assign form's grid with the expected code and
            // client, the account's last number must now equal it, and its line must be SW2G.
            DataRow shown = ((DataTable)this.invoiceGrid.DataSource).Rows.Cast<DataRow>().Single(row => (string)row["Code"] == nextNo);
            Assert.Equal("Baker Street Cafe", shown["TradeClientName"]);
            Assert.Equal(nextNo, HelperObject.ObjectToString(TestSession.Scalar("SELECT TradeLastInvoiceNo" + accountSql)));
            Assert.Equal("SW2G", TestSession.Scalar("SELECT Code FROM TradeInvoiceLine WHERE TradeInvoice = " + HelperObject.ObjectToInt(shown["Oid"])));
        }

        [Fact]
        public void UnchangedInvoiceHasNoChangesToSaveAndARealChangeIsListedAlone()
        {
            TradeInvoiceEdit invoiceEdit = new TradeInvoiceEdit();
            int oid = HelperObject.ObjectToInt(TestSession.Scalar("SELECT Oid FROM TradeInvoice WHERE Code = '1000'"));
            invoiceEdit.DataSet = ClientApplicationManager.Instance.Factory.GetTradeDesktopService().GetTradeInvoiceDataSet(false, oid);
            TestSession.Open(invoiceEdit);
            // Validating and ending edits pushes any text still held by the controls into the
            // DataSet before its changes are listed.
            Func<string> changes = () =>
            {
                invoiceEdit.ValidateChildren();
                TestSession.Call(invoiceEdit, "EndEdits");
                return Veldazo.Utilities.HelperDataSet.GetMemberChangedDetails(invoiceEdit.DataSet);
            };

            // Just loading and binding the invoice must leave no changes.
            Assert.Equal("", changes());
            TestSession.Field<GeneralTextEdit>(invoiceEdit, "generalTextEdit_ClientOrderNo").Text = "PO-77";
            // Editing one field must give exactly one change line naming the table, column, old
            // value and new value.
            Assert.Equal("TradeInvoice ClientOrderNo : '' changed to 'PO-77'", changes());
        }

        [Fact]
        public void AccountWithoutATaxIsToldToAskItsWholesaler()
        {
            ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            DataSet account = rService.GetReceivableAccountDataSet(false, ClientApplicationManager.Instance.AccountOid, false, false);
            object tax = account.Tables["ReceivableAccount"].Rows[0]["TradeTax"];
            // Clearing the account's tax and saving it puts the assign form into its error case.
            account.Tables["ReceivableAccount"].Rows[0]["TradeTax"] = DBNull.Value;
            // The dataset returned by the save is kept so that the restore below writes over what
            // was saved.
            account = rService.SetReceivableAccountDataSet(false, account);

            try
            {
                // The form's constructor itself throws, before the form is ever shown.
                Exception refused = Assert.Throws<Exception>(() => new AssignPackingSlipLineForm());
                Assert.StartsWith("Your Tax details have not been set up.", refused.Message);
            }
            finally
            {
                // Restored in finally so a failed assert cannot leave the shared account without a
                // tax for later tests.
                account.Tables["ReceivableAccount"].Rows[0]["TradeTax"] = tax;
                rService.SetReceivableAccountDataSet(false, account);
            }
        }

        [Fact]
        public void SupplierLookupFindsByCodeAlternateCodeBarcodeAndStartOfCodeElseBrowses()
        {
            TradeInvoiceEdit invoiceEdit = new TradeInvoiceEdit();
            // A new invoice dataset with today's date, so the lookup can be used without saving
            // anything.
            invoiceEdit.DataSet = TradeInvoiceDR.ConstructDataSet();
            new TradeInvoiceDR(invoiceEdit.DataSet).InvoiceDate = DateTime.Today;
            TestSession.Open(invoiceEdit);

            TradeStockSupplierLookup lookup = TestSession.Field<TradeStockSupplierLookup>(invoiceEdit, "tradeStockSupplierLookup1");
            TextBox textEditCode = TestSession.Field<TextBox>(lookup, "textEditCode");
            // Sets the text, makes the lookup resolve it as on leaving the box, and returns the
            // code of the stock item it chose.
            Func<string, string> find = text =>
            {
                textEditCode.Text = text;
                lookup.HandleLeaveWhenTextChanged();
                return HelperObject.ObjectToString(TestSession.Scalar("SELECT Code FROM Stock WHERE Oid = " + lookup.IntValue));
            };

            Assert.Equal("SW1G", find("SW1G"));
            // An exact code match replaces the typed text with code and description.
            Assert.Equal("SW1G Single Gang Light Switch White", textEditCode.Text);
            // TPS25 is an alternate code, the digits a barcode, and RCD the start of a single
            // code.
            Assert.Equal("CAB2.5TPS", find("TPS25"));
            Assert.Equal("LED10W", find("9400001300105"));
            Assert.Equal("RCD40A", find("RCD"));

            // Text matching nothing opens the supplier stock browse; cancelling it must keep the
            // previous choice and its text.
            textEditCode.Text = "ZZNOPE";
            lookup.HandleLeaveWhenTextChanged();
            TestSession.Call(TestSession.OpenForm<TradeStockSupplierBrowse>(), "CancelForm");
            Assert.Equal("RCD40A", HelperObject.ObjectToString(TestSession.Scalar("SELECT Code FROM Stock WHERE Oid = " + lookup.Value)));
            Assert.StartsWith("RCD40A ", textEditCode.Text);

            // A start that matches two items opens the browse listing both; making the second row
            // current and accepting picks it.
            textEditCode.Text = "LED";
            lookup.HandleLeaveWhenTextChanged();
            TradeStockSupplierBrowse browse = TestSession.OpenForm<TradeStockSupplierBrowse>();
            DataGridViewBase grid = TestSession.Field<DataGridViewBase>(browse, "dataGridViewBase1");
            Assert.Equal(new[] { "LED10W", "LED13W" }, grid.Rows.Cast<DataGridViewRow>().Select(row => (string)((DataRowView)row.DataBoundItem)["Code"]));
            grid.SetRowVisibleInDataGridView(((DataRowView)grid.Rows[1].DataBoundItem).Row);
            TestSession.Call(browse, "AcceptForm");
            Assert.Equal("LED13W", HelperObject.ObjectToString(TestSession.Scalar("SELECT Code FROM Stock WHERE Oid = " + lookup.Value)));
        }
    }
}
