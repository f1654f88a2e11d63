/*
 * Lets the user attach unassigned packing slip lines to in-progress trade invoices of the current
 * receivable account. The left grid lists packing slip lines and the right grid lists invoices.
 * Assigning a line builds a new invoice line inside that invoice's full DataSet, which is cached
 * in the invoice row's "InvoiceDataSet" column, and flags the packing slip line "Processed" so the
 * row filter hides it. Pending work reaches the services only through SaveAndContinue, which runs
 * from Accept, from the edit-invoice button, or from a Yes answer on cancel. SaveAndContinue first
 * marks the processed lines on the server and then saves every cached invoice DataSet. The
 * discount and markup boxes are filled from the highlighted invoice's client and decide how each
 * new line is priced.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Veldazo;

namespace Veldazo
{
    public class AssignPackingSlipLineForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DataGridViewBase dataGridViewBase_PackingSlipLine;
        private Button button_EditInvoice;
        private Button button_NewInvoice;
        private DataGridViewBase dataGridViewBase_Invoice;
        private Button button_SetProcessed;
        private Button button_AssignToInvoice;
        private System.Windows.Forms.Label label22;
        private PercentEdit percentEdit_MarkupOn;
        private PercentEdit percentEdit_DiscountOff;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn PackingSlipDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;

        /// <summary>
        /// Service handles fetched from the application factory in the constructor; every load and
        /// save in the form goes through them.
        /// </summary>
        private CommonService cService;
        private TradeDesktopService tService;
        private ReceivableService rService;

        /// <summary>
        /// Set both in the constructor and again in Load; receivableAccountDR is only read for its
        /// TradeTax, and taxDR.Oid is stamped on every invoice line this form creates.
        /// </summary>
        ReceivableAccountDR receivableAccountDR;
        TaxDR taxDR;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns bind by DataPropertyName. The client-side "Processed" and "InvoiceDataSet"
        /// columns have no grid column, so they stay invisible. The invoice grid's SelectionChanged
        /// handler, wired here, keeps the percent boxes in step with the highlighted invoice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button_SetProcessed = new Button();
            this.button_AssignToInvoice = new Button();
            this.label22 = new System.Windows.Forms.Label();
            this.percentEdit_MarkupOn = new PercentEdit();
            this.percentEdit_DiscountOff = new PercentEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.dataGridViewBase_PackingSlipLine = new DataGridViewBase();
            this.button_EditInvoice = new Button();
            this.button_NewInvoice = new Button();
            this.dataGridViewBase_Invoice = new DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PackingSlipDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_PackingSlipLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Invoice)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(692, 539);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(540, 539);
            this.button_Accept.Size = new System.Drawing.Size(152, 22);
            this.button_Accept.Text = "Save and Continue  (F10)";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.button_SetProcessed);
            this.splitContainer1.Panel1.Controls.Add(this.button_AssignToInvoice);
            this.splitContainer1.Panel1.Controls.Add(this.label22);
            this.splitContainer1.Panel1.Controls.Add(this.percentEdit_MarkupOn);
            this.splitContainer1.Panel1.Controls.Add(this.percentEdit_DiscountOff);
            this.splitContainer1.Panel1.Controls.Add(this.label21);
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewBase_PackingSlipLine);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.button_EditInvoice);
            this.splitContainer1.Panel2.Controls.Add(this.button_NewInvoice);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewBase_Invoice);
            this.splitContainer1.Size = new System.Drawing.Size(792, 546);
            this.splitContainer1.SplitterDistance = 381;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 0;
            // 
            // button_SetProcessed
            // 
            this.button_SetProcessed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SetProcessed.Location = new System.Drawing.Point(171, 514);
            this.button_SetProcessed.Name = "button_SetProcessed";
            this.button_SetProcessed.Size = new System.Drawing.Size(206, 23);
            this.button_SetProcessed.TabIndex = 7;
            this.button_SetProcessed.TabStop = false;
            this.button_SetProcessed.Text = "Set HIGHLIGHTED Lines Processed";
            this.button_SetProcessed.UseVisualStyleBackColor = true;
            this.button_SetProcessed.Click += new System.EventHandler(this.button_SetProcessed_Click);
            // 
            // button_AssignToInvoice
            // 
            this.button_AssignToInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_AssignToInvoice.Location = new System.Drawing.Point(171, 491);
            this.button_AssignToInvoice.Name = "button_AssignToInvoice";
            this.button_AssignToInvoice.Size = new System.Drawing.Size(206, 23);
            this.button_AssignToInvoice.TabIndex = 6;
            this.button_AssignToInvoice.Text = "Assign to HIGHLIGHTED Invoice";
            this.button_AssignToInvoice.UseVisualStyleBackColor = true;
            this.button_AssignToInvoice.Click += new System.EventHandler(this.button_AssignToInvoice_Click);
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label22.Location = new System.Drawing.Point(94, 490);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(71, 20);
            this.label22.TabIndex = 4;
            this.label22.Text = "Mark Up On";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // percentEdit_MarkupOn
            // 
            this.percentEdit_MarkupOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.percentEdit_MarkupOn.Location = new System.Drawing.Point(94, 510);
            this.percentEdit_MarkupOn.Name = "percentEdit_MarkupOn";
            this.percentEdit_MarkupOn.Size = new System.Drawing.Size(71, 20);
            this.percentEdit_MarkupOn.TabIndex = 5;
            // 
            // percentEdit_DiscountOff
            // 
            this.percentEdit_DiscountOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.percentEdit_DiscountOff.Location = new System.Drawing.Point(17, 510);
            this.percentEdit_DiscountOff.Name = "percentEdit_DiscountOff";
            this.percentEdit_DiscountOff.Size = new System.Drawing.Size(71, 20);
            this.percentEdit_DiscountOff.TabIndex = 3;
            this.percentEdit_DiscountOff.Leave += new System.EventHandler(this.percentEdit_DiscountOff_Leave);
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.Location = new System.Drawing.Point(17, 490);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(71, 20);
            this.label21.TabIndex = 2;
            this.label21.Text = "Disc % Off";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase_PackingSlipLine
            // 
            this.dataGridViewBase_PackingSlipLine.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_PackingSlipLine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_PackingSlipLine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.PackingSlipDate,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.dataGridViewBase_PackingSlipLine.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase_PackingSlipLine.Name = "dataGridViewBase_PackingSlipLine";
            this.dataGridViewBase_PackingSlipLine.Size = new System.Drawing.Size(381, 485);
            this.dataGridViewBase_PackingSlipLine.TabIndex = 1;
            // 
            // button_EditInvoice
            // 
            this.button_EditInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_EditInvoice.Location = new System.Drawing.Point(203, 520);
            this.button_EditInvoice.Name = "button_EditInvoice";
            this.button_EditInvoice.Size = new System.Drawing.Size(195, 23);
            this.button_EditInvoice.TabIndex = 2;
            this.button_EditInvoice.Text = "Save and Edit HIGHLIGHTED Invoice";
            this.button_EditInvoice.UseVisualStyleBackColor = true;
            this.button_EditInvoice.Click += new System.EventHandler(this.button_EditInvoice_Click);
            // 
            // button_NewInvoice
            // 
            this.button_NewInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_NewInvoice.Location = new System.Drawing.Point(3, 520);
            this.button_NewInvoice.Name = "button_NewInvoice";
            this.button_NewInvoice.Size = new System.Drawing.Size(195, 23);
            this.button_NewInvoice.TabIndex = 1;
            this.button_NewInvoice.Text = "Save and Add NEW Invoice";
            this.button_NewInvoice.UseVisualStyleBackColor = true;
            this.button_NewInvoice.Click += new System.EventHandler(this.button_NewInvoice_Click);
            // 
            // dataGridViewBase_Invoice
            // 
            this.dataGridViewBase_Invoice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_Invoice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_Invoice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13});
            this.dataGridViewBase_Invoice.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase_Invoice.Name = "dataGridViewBase_Invoice";
            this.dataGridViewBase_Invoice.Size = new System.Drawing.Size(402, 514);
            this.dataGridViewBase_Invoice.TabIndex = 0;
            this.dataGridViewBase_Invoice.SelectionChanged += new System.EventHandler(this.dataGridViewBase_Invoice_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "SalesOrderCode";
            this.Column1.HeaderText = "Sales Order";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "PackingSlipNo";
            this.Column2.FillWeight = 50F;
            this.Column2.HeaderText = "Packing Slip No";
            this.Column2.Name = "Column2";
            // 
            // PackingSlipDate
            // 
            this.PackingSlipDate.DataPropertyName = "PackingSlipDate";
            dataGridViewCellStyle1.Format = "dd-MMMyy";
            this.PackingSlipDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.PackingSlipDate.HeaderText = "Packing Slip Date";
            this.PackingSlipDate.Name = "PackingSlipDate";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "ClientOrderNo";
            this.Column3.HeaderText = "My Order No";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "Description";
            this.Column4.FillWeight = 200F;
            this.Column4.HeaderText = "Stock Description";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "Quantity";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n1";
            this.Column5.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column5.HeaderText = "Quantity";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "YourPrice";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n3";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column6.HeaderText = "My Price";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "SellingPrice";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "n3";
            this.Column7.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column7.HeaderText = "Selling Price";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "Code";
            this.Column8.HeaderText = "My Invoice No";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "ClientOrderNo";
            this.Column9.HeaderText = "ClientOrderNo";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "TradeClientName";
            this.Column10.FillWeight = 200F;
            this.Column10.HeaderText = "Client Name";
            this.Column10.Name = "Column10";
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "InvoiceDate";
            dataGridViewCellStyle5.Format = "dd-MMMyy";
            this.Column11.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column11.HeaderText = "InvoiceDate";
            this.Column11.Name = "Column11";
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "ClientNotes";
            this.Column12.FillWeight = 200F;
            this.Column12.HeaderText = "ClientNotes";
            this.Column12.Name = "Column12";
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "InternalNotes";
            this.Column13.FillWeight = 200F;
            this.Column13.HeaderText = "InternalNotes";
            this.Column13.Name = "Column13";
            // 
            // AssignPackingSlipLineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.splitContainer1);
            this.Name = "AssignPackingSlipLineForm";
            this.Text = "Assign Packing Slip Lines to Invoices";
            this.Load += new System.EventHandler(this.AssignPackingSlipLineForm_Load);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_PackingSlipLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Invoice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public AssignPackingSlipLineForm()
        {
            InitializeComponent();

            if (!this.DesignMode)
            {
                try
                {
                    // The services must be fetched first because the account and tax lookups below
                    // depend on them.
                    cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    tService = ClientApplicationManager.Instance.Factory.GetTradeDesktopService();
                    rService = ClientApplicationManager.Instance.Factory.GetReceivableService();

                    int receivableAccountOid = ClientApplicationManager.Instance.AccountOid;
                    DataSet dataSet = rService.GetReceivableAccountDataSet(false, receivableAccountOid, false, false);
                    receivableAccountDR = new ReceivableAccountDR(dataSet);

                    dataSet = cService.GetTaxDataSet(false, receivableAccountDR.TradeTax);
                    taxDR = new TaxDR(dataSet);
                }
                catch (Exception err)
                {
                    // The test is case-insensitive because both the message and the search texts
                    // are upper-cased; only a message that contains both texts is replaced by the
                    // user-facing setup message, and every other error is rethrown.
                    if (err.Message.ToUpper().Contains("V7TAX") &&
                        err.Message.ToUpper().Contains("NOT FOUND"))
                    {
                        throw new Exception(
                        "Your Tax details have not been set up.  This has to be done by your wholesaler.  Please contact them directly.");
                    }
                    else
                    {
                        throw err;
                    }
                }

                // Runs only after the account and tax have loaded; any exception it raises escapes
                // the constructor, so the form is never shown.
                ClientApplicationManager.Instance.CheckUserContainsTradeDesktopAccountRole();
            }
        }

        //--------------------------------------------------------------------------------
        private void AssignPackingSlipLineForm_Load(object sender, EventArgs e)
        {
            // Reloads the account and tax, replacing the values read in the constructor, so
            // pricing uses the data as it stands when the form opens.
            int receivableAccountOid = ClientApplicationManager.Instance.AccountOid;
            DataSet dataSet = rService.GetReceivableAccountDataSet(false, receivableAccountOid, false, false);
            receivableAccountDR = new ReceivableAccountDR(dataSet);

            dataSet = cService.GetTaxDataSet(false, receivableAccountDR.TradeTax);
            taxDR = new TaxDR(dataSet);

            MoveCancelAndAcceptButton();

            // setup the grids first
            dataGridViewBase_Invoice.SetDefaultsForADataGridView();
            dataGridViewBase_PackingSlipLine.SetDefaultsForADataGridView();
            // Multi-select is needed so that several packing slip lines can be assigned or marked
            // in one click; the invoice side works only on its single highlighted row.
            this.dataGridViewBase_PackingSlipLine.MultiSelect = true;

            LoadPackingSlipLineTable();
            LoadInvoiceTable();
        }

        //----------------------------------------------------------
        private void LoadInvoiceTable()
        {
            try
            {
                int receivableAccountOid = ClientApplicationManager.Instance.AccountOid;

                // Only integers are concatenated into the SQL (the account oid and two enum
                // values). The query returns active invoices of the Invoice type in Progress
                // status for this account, with the client's name, discount and markup joined in
                // for the grid and the percent boxes.
                string sqlSelect = "SELECT ";
                sqlSelect += " TradeInvoice.*, ";
                sqlSelect += " TradeClient.Name as TradeClientName, ";
                sqlSelect += " TradeClient.InvoiceDiscount as InvoiceDiscount, ";
                sqlSelect += " TradeClient.InvoiceMarkup as InvoiceMarkup ";
                sqlSelect += " FROM TradeInvoice ";
                sqlSelect += "  INNER JOIN TradeClient on TradeClient.Oid = TradeInvoice.TradeClient ";
                

                sqlSelect += " WHERE TradeInvoice.ReceivableAccount=" + receivableAccountOid;
                sqlSelect += "  AND Status=" + (int) enumTradeInvoiceStatus.Progress;
                sqlSelect += "  AND Type=" + (int) enumTradeInvoiceType.Invoice;
                
                sqlSelect += "  AND TradeInvoice.Active=1";
                
                DataTable dataTable = cService.GetDataTableFromSql(sqlSelect);
                // Unbound cache column: DBNull means nothing is pending for that invoice, and a
                // DataSet means assignments are waiting to be saved.
                dataTable.Columns.Add("InvoiceDataSet", typeof(System.Data.DataSet));

                dataGridViewBase_Invoice.DataSource = dataTable;
            }
            catch (Exception err)
            {
                // On failure the grid keeps no DataTable, so the save and assign code later finds
                // no table; HandleCancel is the only method that checks for that.
                base.StatusStripText = err.Message;
            }
        }

        //----------------------------------------------------------
        private void LoadPackingSlipLineTable()
        {
            try
            {
                DataTable dataTable = tService.TradeGetUnassignedPackingSlipLineDataTable();

                // Added on the client and DBNull for every row at first; true means the line is
                // either assigned to an invoice or marked done.
                dataTable.Columns.Add("Processed", typeof(bool));

                dataGridViewBase_PackingSlipLine.DataSource = dataTable;
                // The null clause is required because freshly loaded rows hold DBNull, which the
                // inequality alone would not match. Without it, no row would show until it had
                // been marked.
                dataTable.DefaultView.RowFilter = "( Processed <> 1 or Processed is null ) ";
            }
            catch (Exception err)
            {
                base.StatusStripText = err.Message;
            }
        }

        //----------------------------------------------------------
        public override bool HandleAccept()
        {
            // Returns false whether saving succeeds or fails; a failure is only shown in the
            // status strip.
            try
            {
                SaveAndContinue();
                return false;
            }
            catch (Exception err)
            {
                base.StatusStripText = err.Message;
            }
            return false;
        }

        //----------------------------------------------------------

        private void SaveAndContinue()
        {
            // Order matters: the packing slip lines are marked on the server before the invoices
            // are saved. An exception in the first step stops the second.
            SavePackingSlipAllocations();
            SaveInvoiceDetails();
        }

        //----------------------------------------------------------
        private void SaveInvoiceDetails()
        {
            try
            {
                DataTable dataTable = (dataGridViewBase_Invoice.DataSource as DataTable);

                // Every cached invoice DataSet is sent to the service, and rows without a cache
                // are skipped.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    System.Data.DataSet dataSet = dataRow["InvoiceDataSet"] as System.Data.DataSet;

                    if (dataSet != null)
                    {
                        tService.SetTradeInvoiceDataSet(dataSet);
                    }

                }

                // Caches are cleared in a separate pass, so an exception during any save leaves
                // every cache in place, and HandleCancel still reports unsaved changes.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    System.Data.DataSet dataSet = dataRow["InvoiceDataSet"] as System.Data.DataSet;
                    if (dataSet != null)
                    {
                        dataRow["InvoiceDataSet"] = System.DBNull.Value;
                    }

                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        //----------------------------------------------------------
        private void SavePackingSlipAllocations()
        {
            try
            {
                List<int> oidList = new List<int>();

                DataTable dataTable = (dataGridViewBase_PackingSlipLine.DataSource as DataTable);

                // Walks Rows rather than DefaultView, so it also reaches processed rows that the
                // row filter has hidden.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    bool processed = HelperObject.ObjectToBool(dataRow["Processed"]);

                    if (processed)
                    {
                        oidList.Add(HelperObject.ObjectToInt(dataRow["Oid"]));
                    }
                }

                if (oidList.Count > 0)
                {
                    // A single service call carries every processed Oid; it includes lines marked
                    // with the Set Processed button that were never assigned to an invoice.
                    tService.TradeSetPackingSlipLinesProcessed(oidList);

                    // Walks backwards so that removing a row does not shift rows not yet visited.
                    // With rows 0–2 where 1 and 2 are processed, it removes index 2, then index 1,
                    // and row 0 is untouched.
                    int ii = dataTable.Rows.Count;
                    while(ii>0)
                    {
                        ii--;

                        DataRow dataRow = dataTable.Rows[ii];
                        bool processed = HelperObject.ObjectToBool(dataRow["Processed"]);

                        if (processed)
                        {
                            dataTable.Rows.Remove(dataRow);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        //----------------------------------------------------------------------
        public override bool HandleCancel()
        {
            // Unsaved work is either a packing slip line flagged Processed or an invoice row that
            // still holds a cached DataSet.
            bool hasChanges = false;

            {
                DataTable dataTable = (dataGridViewBase_PackingSlipLine.DataSource as DataTable);

                // A table is null if its load failed; such a grid is skipped instead of throwing.
                if (dataTable != null)
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    if (HelperObject.ObjectToBool(dataRow["Processed"]))
                    {
                        hasChanges = true;
                    }
                }
            }

            {
                DataTable dataTable = (dataGridViewBase_Invoice.DataSource as DataTable);

                if (dataTable != null)
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    object val = dataRow["InvoiceDataSet"];
                    if (val is DataSet)
                    {
                        hasChanges = true;
                    }
                }
            }


            if (hasChanges)
            {
                string message = "Packing slip line and/or invoice details have not been saved \r\n\r\n" +
                                          "Save Changes?";

                DialogResult res = MessageBox.Show(message, "WARNING : Changes not saved",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                // Yes saves, and returns false if saving throws, so the user stays on the form
                // with the error shown. No returns true and drops the pending work. Cancel returns
                // false.
                if (res == DialogResult.Yes)
                {
                    try
                    {
                        SaveAndContinue();
                    }
                    catch (Exception err)
                    {
                        base.StatusStripText = err.Message;
                        return false;
                    }
                    return true;
                }
                else if (res == DialogResult.Cancel)
                {
                    return false;
                }
                else if (res == DialogResult.No)
                {
                    return true;
                }
            }

            return true;
        }

        //-------------------------------------------------------------------
        private void dataGridViewBase_Invoice_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the highlighted invoice's client terms into the boxes, so the next
                // assignment is priced with that client's discount and markup; any failure, such
                // as there being no highlighted row, goes only to the status strip.
                DataRow dataRow = dataGridViewBase_Invoice.GetHighlightedDataRowFromDataGridView();

                percentEdit_DiscountOff.DecimalValue = HelperObject.ObjectToDecimal(dataRow["InvoiceDiscount"]);
                percentEdit_MarkupOn.DecimalValue = HelperObject.ObjectToDecimal(dataRow["InvoiceMarkup"]);
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

        //-------------------------------------------------------------------
        private void percentEdit_DiscountOff_Leave(object sender, EventArgs e)
        {
            // A nonzero discount sends focus past the markup box to the assign button, because
            // pricing ignores markup whenever the discount is nonzero.
            if (percentEdit_DiscountOff.DecimalValue != 0)
            {
                button_AssignToInvoice.Focus();
            }
        }

        //------------------------------------------------------------------
        private void button_SetProcessed_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList dataRowAL = dataGridViewBase_PackingSlipLine.GetSelectedDataRows();
                foreach (DataRow dataRow in dataRowAL)
                {
                    // Marks the lines without creating invoice lines; the row filter hides them,
                    // and the next save reports them to the server as processed.
                    dataRow["Processed"] = 1;
                }
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

        //------------------------------------------------------------------
        private void button_AssignToInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                // Every selected packing slip line goes to the one highlighted invoice. If an
                // exception occurs partway, the lines already assigned keep their new invoice
                // lines and their Processed flags.
                ArrayList packingLineAL = dataGridViewBase_PackingSlipLine.GetSelectedDataRows();
                DataRow invoiceRow = dataGridViewBase_Invoice.GetHighlightedDataRowFromDataGridView();
                
                foreach (DataRow packingLineRow in packingLineAL)
                {
                    AssignPackingSlipLineToInvoice(packingLineRow, invoiceRow);
                }

                dataGridViewBase_PackingSlipLine.Focus();
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

        //-------------------------------------------------------------------
        private void AssignPackingSlipLineToInvoice(DataRow psRow, DataRow invoiceRow)
        {
            // Lines assigned earlier to the same invoice land in the same cached DataSet, so they
            // add up until the next save.
            DataSet dataSet = GetInvoiceDataSet(invoiceRow);

            DataTable table = dataSet.Tables["TradeInvoiceLine"];
            // The row is created from the invoice's line table but joins the table only after it
            // has been filled and validated.
            DataRow row = table.NewRow();

            TradeInvoiceLineDR invoiceLineDR = new TradeInvoiceLineDR(row);

            invoiceLineDR.Stock = HelperObject.ObjectToInt(psRow["StockOid"]);
            invoiceLineDR.Code =  HelperObject.ObjectToString(psRow["StockCode"]);
            invoiceLineDR.Description = HelperObject.ObjectToString(psRow["Description"]);
            invoiceLineDR.UnitDescription = HelperObject.ObjectToString(psRow["UnitDescription"]);
            invoiceLineDR.ClientNotes = "";

            invoiceLineDR.Quantity = HelperObject.ObjectToDecimal(psRow["Quantity"]);
            invoiceLineDR.ClientNotes = "";

            invoiceLineDR.CostPrice = HelperObject.ObjectToDecimal(psRow["YourPrice"]);
            // Each line gets the account's trade tax, loaded in Load.
            invoiceLineDR.Tax = taxDR.Oid;

            decimal discPercent = percentEdit_DiscountOff.DecimalValue;
            decimal markupPercent = percentEdit_MarkupOn.DecimalValue;

            // Pricing cases are tried in order. When both prices are zero the price is zero.
            // Otherwise a nonzero discount wins, then a nonzero markup, and if neither applies the
            // selling price is used as it is.
            if (HelperObject.ObjectToDecimal(psRow["YourPrice"]) == 0 && HelperObject.ObjectToDecimal(psRow["SellingPrice"]) == 0)
            {
                invoiceLineDR.Price = 0;
            }
            else if (discPercent != 0)
            {
                // A negative discount acts as a surcharge built into the price. For example, a
                // selling price of 10.00 with −5% gives 10.00 + 10.00 × 0.05 = 10.50, with no
                // discount percent on the line.
                if (discPercent < 0)
                {
                    decimal sellingPrice = HelperObject.ObjectToDecimal(psRow["SellingPrice"]);
                    invoiceLineDR.Price = sellingPrice + sellingPrice * Math.Abs(discPercent / 100);
                    invoiceLineDR.DiscountPercent = 0;
                }
                else
                {
                    // A positive discount keeps the selling price and stores the percent on the
                    // line; for example, 10% on 10.00 leaves Price 10.00 and DiscountPercent 10.
                    invoiceLineDR.Price = HelperObject.ObjectToDecimal(psRow["SellingPrice"]);
                    invoiceLineDR.DiscountPercent = discPercent;
                }
            }
            else if (markupPercent != 0)
            {
                decimal sp, mp;

                // supplier charge zero
                HelperMath.CalculateSellingPriceGivenCostsAndMargin(HelperObject.ObjectToDecimal(psRow["YourPrice"]), 0.0M, markupPercent, 
                    out sp,
                    out mp);

                // In markup pricing the price comes from the helper, which is given the packing
                // slip's cost price, a zero extra charge and the markup percent; the second
                // output, mp, is not used.
                invoiceLineDR.Price = sp;
                invoiceLineDR.DiscountPercent = 0;
            }
            else
            {
                // This branch is reached only when discPercent is zero, so the stored discount is
                // always zero here.
                invoiceLineDR.Price = HelperObject.ObjectToDecimal(psRow["SellingPrice"]);
                invoiceLineDR.DiscountPercent = discPercent;
            }

            invoiceLineDR.CheckValidAndSetLastError();

            table.Rows.Add(row);
            // Setting Processed after the row is added hides the packing slip line through the row
            // filter and queues it for the server at the next save.
            psRow["Processed"] = 1;
        }

        //-------------------------------------------------------------------
        private System.Data.DataSet GetInvoiceDataSet(DataRow invoiceRow)
        {
            System.Data.DataSet dataSet = invoiceRow["InvoiceDataSet"] as System.Data.DataSet;

            if (dataSet != null)
            {
                return dataSet;
            }

            // Loaded on first use and stored in the invoice row, so later assignments and
            // SaveInvoiceDetails reuse the same DataSet.
            int oid = HelperObject.ObjectToInt(invoiceRow["Oid"]);

            dataSet = tService.GetTradeInvoiceDataSet(false, oid);
            invoiceRow["InvoiceDataSet"] = dataSet;

            return dataSet;
        }

        //-------------------------------------------------------------------
        private void button_EditInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow iRow = dataGridViewBase_Invoice.GetHighlightedDataRowFromDataGridView();

                // The oid is read before saving so that the invoice can be reloaded afterwards by
                // its key.
                int oid = HelperObject.ObjectToInt(iRow["Oid"]);

                // Flushes pending assignments first, so the editor opens with the invoice lines
                // that were just assigned.
                SaveAndContinue();

                // reload the dataset
                System.Data.DataSet dataSet = tService.GetTradeInvoiceDataSet(true, oid);

                TradeInvoiceEdit editForm = new TradeInvoiceEdit();
                editForm.DataSet = dataSet;
                editForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

                editForm.MaximiseHeight = true;
                editForm.ShowDialog();
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

        //-------------------------------------------------------------------
        private void button_NewInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                // we need to test for create permission
                System.Data.DataTable dataTable = tService.GetTradeInvoiceNewCrudTable();
                // Runs before anything else, so that a user without create permission consumes no
                // invoice number.
                SecurityCrudDR.CheckCreatePermitted(dataTable);

                DataSet dataSet = TradeInvoiceDR.ConstructDataSet();
                TradeInvoiceDR tradeInvoiceDR = new TradeInvoiceDR(dataSet);
                int accountOid = ClientApplicationManager.Instance.AccountOid;
                tradeInvoiceDR.ReceivableAccount = accountOid;

                // fetch the receivable account, increment the code and save
                DataSet dataSet2 = rService.GetReceivableAccountDataSet(false, accountOid, false, false);
                ReceivableAccountDR tradeReceivableAccountDR = new ReceivableAccountDR(dataSet2);
                tradeReceivableAccountDR.TradeLastInvoiceNo += 1;
                rService.SetReceivableAccountDataSet(false, dataSet2);

                tradeInvoiceDR.Code = tradeReceivableAccountDR.TradeLastInvoiceNo.ToString();
                tradeInvoiceDR.Type = enumTradeInvoiceType.Invoice;
                tradeInvoiceDR.Status = enumTradeInvoiceStatus.Progress;

                tradeInvoiceDR.Active = true;

                tradeInvoiceDR.InvoiceDate = DateTime.Today;

                TradeInvoiceEdit newForm = new TradeInvoiceEdit();
                newForm.DataSet = dataSet;
                newForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

                newForm.MaximiseHeight = true;
                System.Windows.Forms.DialogResult res = newForm.ShowDialog();

                // Only an OK result adds the new invoice to the grid. Its row copies the invoice
                // fields plus the client name, discount and markup that the SQL join would have
                // supplied, and its InvoiceDataSet cache starts empty.
                if (res == DialogResult.OK)
                {
                    tradeInvoiceDR = new TradeInvoiceDR(newForm.DataSet);

                    DataTable invoiceDataTable = dataGridViewBase_Invoice.DataSource as DataTable;

                    DataRow dataRow = invoiceDataTable.NewRow();
                    VeldazoDR.CopyFromOneRowToAnotherRow(tradeInvoiceDR.Row, dataRow);

                    {
                        System.Data.DataSet dataSetClient = tService.GetTradeClientDataSet(false, tradeInvoiceDR.TradeClient);
                        TradeClientDR tradeClientDR = new TradeClientDR(dataSetClient);

                        dataRow["TradeClientName"] = tradeClientDR.Name;
                        dataRow["InvoiceDiscount"] = tradeClientDR.InvoiceDiscount;

                        dataRow["InvoiceMarkup"] = tradeClientDR.InvoiceMarkup;

                    }
                    invoiceDataTable.Rows.Add(dataRow);
                    // Scrolls the grid so that the new invoice is visible.
                    dataGridViewBase_Invoice.SetRowVisibleInDataGridView(dataRow);
                }
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

    }
}
