/*
 * Loads the invoice DataSet the caller supplies into two binding sources, one for the invoice
 * header and one for the line grid, and reads the account's trade tax so every new line starts
 * with it. The client and a line's tax are chosen in lookup browse forms, which are shown without
 * blocking and call back into this form. Lines come from the wholesaler's stock, linked by Stock
 * oid with cost 0, or from My Stock, unlinked but with its own cost price. On accept, pending
 * edits are committed, the status is taken from the switch, and the DataSet is sent to the trade
 * desktop service and replaced by the one it returns.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Edits an invoice to one of the trade customer's clients and its lines, and saves it through the site.
    /// Lines are added from the wholesaler's stock or from My Stock, with the account's tax.
    /// </summary>
    public partial class TradeInvoiceEdit : BaseEditForm
    {
        private CommonService cService;
        private TradeDesktopService tService;
        /// <summary>
        /// Read once on load; AddLine gives every new line this tax until the line tax button
        /// changes it.
        /// </summary>
        private int accountTaxOid;

        /// <summary>
        /// Must be set by the caller before the form loads, since Load reads its "TradeInvoice" and
        /// "TradeInvoiceLine" tables; after a successful accept it holds the DataSet the service
        /// returned.
        /// </summary>
        public System.Data.DataSet DataSet;

        public TradeInvoiceEdit()
        {
            InitializeComponent();
        }

        private void TradeInvoiceEdit_Load(object sender, EventArgs e)
        {
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            tService = ClientApplicationManager.Instance.Factory.GetTradeDesktopService();

            ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            DataSet accountDataSet = rService.GetReceivableAccountDataSet(false, ClientApplicationManager.Instance.AccountOid, false, false);
            accountTaxOid = new ReceivableAccountDR(accountDataSet).TradeTax;

            TradeInvoiceDR invoiceDR = new TradeInvoiceDR(DataSet);

            // A new invoice falls due on its invoice date until the due date is set: the date picker needs a date.
            if (invoiceDR.Row.IsNull("DueDate"))
            {
                invoiceDR.Row["DueDate"] = invoiceDR.InvoiceDate;
            }

            bindingSource_Invoice.DataSource = DataSet.Tables["TradeInvoice"];
            bindingSource_Lines.DataSource = DataSet.Tables["TradeInvoiceLine"];
            dataGridViewBase_Lines.DataSource = bindingSource_Lines;

            // Only Complete checks the switch; HandleAccept maps it back, so any other status is
            // saved as Progress.
            switchEdit_Complete.Checked = invoiceDR.Status == enumTradeInvoiceStatus.Complete;

            // A TradeClient of 0 means no client is chosen yet, and no client lookup is made.
            if (invoiceDR.TradeClient != 0)
            {
                label_ClientName.Text = new TradeClientDR(tService.GetTradeClientDataSet(false, invoiceDR.TradeClient)).Name;
            }
        }

        public override bool HandleAccept()
        {
            // Edits still open in a cell or field must reach the DataSet before the status is set
            // and the save runs, or the last typed value is left out.
            EndEdits();

            new TradeInvoiceDR(DataSet).Status = switchEdit_Complete.Checked ? enumTradeInvoiceStatus.Complete : enumTradeInvoiceStatus.Progress;

            return SaveAndCallAcceptHandler(() =>
            {
                // The returned DataSet replaces the field, so later reads and the caller see the
                // saved version.
                DataSet = tService.SetTradeInvoiceDataSet(DataSet);
                DialogResult = DialogResult.OK;
                return DataSet;
            });
        }

        public override bool HandleCancel()
        {
            // Committing first lets ConfirmCancel see the pending edits too.
            EndEdits();

            return ConfirmCancel(DataSet);
        }

        private void EndEdits()
        {
            // The grid is ended first so a cell's value reaches its row through the lines binding
            // source before the binding sources commit.
            dataGridViewBase_Lines.EndEdit();
            bindingSource_Lines.EndEdit();
            bindingSource_Invoice.EndEdit();
        }

        private void button_Client_Click(object sender, EventArgs e)
        {
            TradeClientBrowse tradeClientBrowse = new TradeClientBrowse();

            // Show does not block, so this method returns at once and the client is set later in
            // ClientBrowseAcceptCallback.
            tradeClientBrowse.InLookup = true;
            tradeClientBrowse.AcceptHandler = new Callback(this.ClientBrowseAcceptCallback);
            tradeClientBrowse.MdiParent = this.MdiParent;
            tradeClientBrowse.Show();
        }

        private void ClientBrowseAcceptCallback(object callbackObject)
        {
            TradeClientDR tradeClientDR = callbackObject as TradeClientDR;

            // The callback can arrive after this form has closed; the IsDisposed check keeps it
            // from touching a disposed form, and objects that are not a TradeClientDR are ignored.
            if (tradeClientDR != null && !IsDisposed)
            {
                new TradeInvoiceDR(DataSet).TradeClient = tradeClientDR.Oid;
                label_ClientName.Text = tradeClientDR.Name;
            }
        }

        private void button_AddSupplierStock_Click(object sender, EventArgs e)
        {
            try
            {
                if (tradeStockSupplierLookup1.Value != 0)
                {
                    // Rows[0] throws when no Stock row has that Oid; the catch below shows the
                    // message in the status strip.
                    DataSet ds = cService.GetDataSetFromSql("SELECT * FROM Stock WHERE Stock.Oid = " + tradeStockSupplierLookup1.Value);
                    StockDR stockDR = new StockDR(ds.Tables[0].Rows[0]);

                    // Passes cost 0 and keeps the Stock link, unlike My Stock below, which passes
                    // stock 0 and its cost price.
                    AddLine(stockDR.Oid, stockDR.Code, stockDR.FullDescription, stockDR.UnitDescription, 0, stockDR.SellingPrice);
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void button_AddMyStock_Click(object sender, EventArgs e)
        {
            try
            {
                if (tradeStockLookup1.Value != 0)
                {
                    DataSet ds = tService.GetTradeStockDataSet(false, tradeStockLookup1.Value);
                    TradeStockDR tradeStockDR = new TradeStockDR(ds.Tables[0].Rows[0]);

                    AddLine(0, tradeStockDR.Code, tradeStockDR.Description, tradeStockDR.UnitDescription, tradeStockDR.CostPrice, tradeStockDR.SellingPrice);
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Builds a detached row with quantity 1, discount 0 and the account tax, then adds it to
        /// the lines table. Example: a My Stock item selling at 12.50 gives a line of quantity 1 at
        /// 12.50 with no Stock set. A stockOid of 0 leaves the Stock column at its default.
        /// </summary>
        private void AddLine(int stockOid, string code, string description, string unitDescription, decimal costPrice, decimal price)
        {
            DataTable table = DataSet.Tables["TradeInvoiceLine"];
            DataRow row = table.NewRow();
            TradeInvoiceLineDR invoiceLineDR = new TradeInvoiceLineDR(row);

            if (stockOid != 0)
            {
                invoiceLineDR.Stock = stockOid;
            }

            invoiceLineDR.Code = code;
            invoiceLineDR.Description = description;
            invoiceLineDR.UnitDescription = unitDescription;
            invoiceLineDR.Quantity = 1;
            invoiceLineDR.CostPrice = costPrice;
            invoiceLineDR.Price = price;
            invoiceLineDR.DiscountPercent = 0;
            invoiceLineDR.Tax = accountTaxOid;
            // Validation runs on the row before it joins the table.
            invoiceLineDR.CheckValidAndSetLastError();

            table.Rows.Add(row);
            // Brings the new line into view in the grid.
            dataGridViewBase_Lines.SetRowVisibleInDataGridView(row);
        }

        private void button_LineTax_Click(object sender, EventArgs e)
        {
            try
            {
                // The row is captured before the browse opens, so the chosen tax goes to this line
                // even if another row is highlighted later.
                DataRow lineRow = dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();

                TradeTaxBrowse tradeTaxBrowse = new TradeTaxBrowse();
                tradeTaxBrowse.InLookup = true;
                tradeTaxBrowse.AcceptHandler = delegate(object callbackObject)
                {
                    TaxDR taxDR = callbackObject as TaxDR;

                    // The form may be closed by the time a tax is chosen.
                    if (taxDR != null && !IsDisposed)
                    {
                        TradeInvoiceLineDR invoiceLineDR = new TradeInvoiceLineDR(lineRow);
                        invoiceLineDR.Tax = taxDR.Oid;
                        StatusStripText = "The tax of line " + invoiceLineDR.Code + " is now " + taxDR.Code;
                    }
                };
                tradeTaxBrowse.MdiParent = this.MdiParent;
                tradeTaxBrowse.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
    }
}
