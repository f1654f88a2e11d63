namespace Veldazo
{
    partial class TradeInvoiceEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bindingSource_Invoice = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource_Lines = new System.Windows.Forms.BindingSource(this.components);
            this.label_Code = new System.Windows.Forms.Label();
            this.generalTextEdit_Code = new Veldazo.GeneralTextEdit();
            this.label_InvoiceDate = new System.Windows.Forms.Label();
            this.dateTimePicker_InvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.label_DueDate = new System.Windows.Forms.Label();
            this.dateTimePicker_DueDate = new System.Windows.Forms.DateTimePicker();
            this.switchEdit_Complete = new Veldazo.SwitchEdit();
            this.label_Client = new System.Windows.Forms.Label();
            this.button_Client = new System.Windows.Forms.Button();
            this.label_ClientName = new System.Windows.Forms.Label();
            this.label_ClientOrderNo = new System.Windows.Forms.Label();
            this.generalTextEdit_ClientOrderNo = new Veldazo.GeneralTextEdit();
            this.label_ClientNotes = new System.Windows.Forms.Label();
            this.generalTextEdit_ClientNotes = new Veldazo.GeneralTextEdit();
            this.label_InternalNotes = new System.Windows.Forms.Label();
            this.generalTextEdit_InternalNotes = new Veldazo.GeneralTextEdit();
            this.dataGridViewBase_Lines = new Veldazo.DataGridViewBase();
            this.label_SupplierStock = new System.Windows.Forms.Label();
            this.tradeStockSupplierLookup1 = new Veldazo.TradeStockSupplierLookup();
            this.button_AddSupplierStock = new System.Windows.Forms.Button();
            this.label_MyStock = new System.Windows.Forms.Label();
            this.tradeStockLookup1 = new Veldazo.TradeStockLookup();
            this.button_AddMyStock = new System.Windows.Forms.Button();
            this.button_LineTax = new System.Windows.Forms.Button();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Invoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Lines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(682, 524);
            this.button_Cancel.TabIndex = 25;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(576, 524);
            this.button_Accept.TabIndex = 24;
            // 
            // label_Code
            // 
            this.label_Code.Location = new System.Drawing.Point(12, 9);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(90, 20);
            this.label_Code.TabIndex = 0;
            this.label_Code.Text = "Invoice No";
            this.label_Code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_Code
            // 
            this.generalTextEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Invoice, "Code", true));
            this.generalTextEdit_Code.Location = new System.Drawing.Point(108, 9);
            this.generalTextEdit_Code.Name = "generalTextEdit_Code";
            this.generalTextEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.generalTextEdit_Code.TabIndex = 1;
            // 
            // label_InvoiceDate
            // 
            this.label_InvoiceDate.Location = new System.Drawing.Point(214, 9);
            this.label_InvoiceDate.Name = "label_InvoiceDate";
            this.label_InvoiceDate.Size = new System.Drawing.Size(80, 20);
            this.label_InvoiceDate.TabIndex = 2;
            this.label_InvoiceDate.Text = "Invoice Date";
            this.label_InvoiceDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePicker_InvoiceDate
            // 
            this.dateTimePicker_InvoiceDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Invoice, "InvoiceDate", true));
            this.dateTimePicker_InvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_InvoiceDate.Location = new System.Drawing.Point(300, 9);
            this.dateTimePicker_InvoiceDate.Name = "dateTimePicker_InvoiceDate";
            this.dateTimePicker_InvoiceDate.Size = new System.Drawing.Size(110, 20);
            this.dateTimePicker_InvoiceDate.TabIndex = 3;
            // 
            // label_DueDate
            // 
            this.label_DueDate.Location = new System.Drawing.Point(416, 9);
            this.label_DueDate.Name = "label_DueDate";
            this.label_DueDate.Size = new System.Drawing.Size(70, 20);
            this.label_DueDate.TabIndex = 4;
            this.label_DueDate.Text = "Due Date";
            this.label_DueDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePicker_DueDate
            // 
            this.dateTimePicker_DueDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Invoice, "DueDate", true));
            this.dateTimePicker_DueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_DueDate.Location = new System.Drawing.Point(492, 9);
            this.dateTimePicker_DueDate.Name = "dateTimePicker_DueDate";
            this.dateTimePicker_DueDate.Size = new System.Drawing.Size(110, 20);
            this.dateTimePicker_DueDate.TabIndex = 5;
            // 
            // switchEdit_Complete
            // 
            this.switchEdit_Complete.Location = new System.Drawing.Point(620, 9);
            this.switchEdit_Complete.Name = "switchEdit_Complete";
            this.switchEdit_Complete.Size = new System.Drawing.Size(110, 20);
            this.switchEdit_Complete.TabIndex = 6;
            this.switchEdit_Complete.Text = "Complete";
            this.switchEdit_Complete.UseVisualStyleBackColor = true;
            // 
            // label_Client
            // 
            this.label_Client.Location = new System.Drawing.Point(12, 35);
            this.label_Client.Name = "label_Client";
            this.label_Client.Size = new System.Drawing.Size(90, 20);
            this.label_Client.TabIndex = 7;
            this.label_Client.Text = "Client";
            this.label_Client.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_Client
            // 
            this.button_Client.Location = new System.Drawing.Point(108, 34);
            this.button_Client.Name = "button_Client";
            this.button_Client.Size = new System.Drawing.Size(100, 22);
            this.button_Client.TabIndex = 8;
            this.button_Client.Text = "Choose Client";
            this.button_Client.UseVisualStyleBackColor = true;
            this.button_Client.Click += new System.EventHandler(this.button_Client_Click);
            // 
            // label_ClientName
            // 
            this.label_ClientName.Location = new System.Drawing.Point(214, 35);
            this.label_ClientName.Name = "label_ClientName";
            this.label_ClientName.Size = new System.Drawing.Size(250, 20);
            this.label_ClientName.TabIndex = 9;
            this.label_ClientName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ClientOrderNo
            // 
            this.label_ClientOrderNo.Location = new System.Drawing.Point(470, 35);
            this.label_ClientOrderNo.Name = "label_ClientOrderNo";
            this.label_ClientOrderNo.Size = new System.Drawing.Size(96, 20);
            this.label_ClientOrderNo.TabIndex = 10;
            this.label_ClientOrderNo.Text = "Client Order No";
            this.label_ClientOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_ClientOrderNo
            // 
            this.generalTextEdit_ClientOrderNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Invoice, "ClientOrderNo", true));
            this.generalTextEdit_ClientOrderNo.Location = new System.Drawing.Point(572, 35);
            this.generalTextEdit_ClientOrderNo.Name = "generalTextEdit_ClientOrderNo";
            this.generalTextEdit_ClientOrderNo.Size = new System.Drawing.Size(150, 20);
            this.generalTextEdit_ClientOrderNo.TabIndex = 11;
            // 
            // label_ClientNotes
            // 
            this.label_ClientNotes.Location = new System.Drawing.Point(12, 61);
            this.label_ClientNotes.Name = "label_ClientNotes";
            this.label_ClientNotes.Size = new System.Drawing.Size(90, 20);
            this.label_ClientNotes.TabIndex = 12;
            this.label_ClientNotes.Text = "Client Notes";
            this.label_ClientNotes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_ClientNotes
            // 
            this.generalTextEdit_ClientNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Invoice, "ClientNotes", true));
            this.generalTextEdit_ClientNotes.Location = new System.Drawing.Point(108, 61);
            this.generalTextEdit_ClientNotes.Name = "generalTextEdit_ClientNotes";
            this.generalTextEdit_ClientNotes.Size = new System.Drawing.Size(300, 50);
            this.generalTextEdit_ClientNotes.Multiline = true;
            this.generalTextEdit_ClientNotes.TabIndex = 13;
            // 
            // label_InternalNotes
            // 
            this.label_InternalNotes.Location = new System.Drawing.Point(414, 61);
            this.label_InternalNotes.Name = "label_InternalNotes";
            this.label_InternalNotes.Size = new System.Drawing.Size(90, 20);
            this.label_InternalNotes.TabIndex = 14;
            this.label_InternalNotes.Text = "Internal Notes";
            this.label_InternalNotes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_InternalNotes
            // 
            this.generalTextEdit_InternalNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.generalTextEdit_InternalNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Invoice, "InternalNotes", true));
            this.generalTextEdit_InternalNotes.Location = new System.Drawing.Point(510, 61);
            this.generalTextEdit_InternalNotes.Name = "generalTextEdit_InternalNotes";
            this.generalTextEdit_InternalNotes.Size = new System.Drawing.Size(270, 50);
            this.generalTextEdit_InternalNotes.Multiline = true;
            this.generalTextEdit_InternalNotes.TabIndex = 15;
            // 
            // dataGridViewBase_Lines
            // 
            this.dataGridViewBase_Lines.AllowUserToAddRows = false;
            this.dataGridViewBase_Lines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_Lines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_Lines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.dataGridViewBase_Lines.Location = new System.Drawing.Point(0, 118);
            this.dataGridViewBase_Lines.Name = "dataGridViewBase_Lines";
            this.dataGridViewBase_Lines.Size = new System.Drawing.Size(792, 340);
            this.dataGridViewBase_Lines.TabIndex = 16;
            // 
            // label_SupplierStock
            // 
            this.label_SupplierStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_SupplierStock.Location = new System.Drawing.Point(12, 464);
            this.label_SupplierStock.Name = "label_SupplierStock";
            this.label_SupplierStock.Size = new System.Drawing.Size(90, 20);
            this.label_SupplierStock.TabIndex = 17;
            this.label_SupplierStock.Text = "Supplier Stock";
            this.label_SupplierStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tradeStockSupplierLookup1
            // 
            this.tradeStockSupplierLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tradeStockSupplierLookup1.Location = new System.Drawing.Point(108, 464);
            this.tradeStockSupplierLookup1.Name = "tradeStockSupplierLookup1";
            this.tradeStockSupplierLookup1.Size = new System.Drawing.Size(300, 20);
            this.tradeStockSupplierLookup1.TabIndex = 18;
            // 
            // button_AddSupplierStock
            // 
            this.button_AddSupplierStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_AddSupplierStock.Location = new System.Drawing.Point(414, 463);
            this.button_AddSupplierStock.Name = "button_AddSupplierStock";
            this.button_AddSupplierStock.Size = new System.Drawing.Size(160, 22);
            this.button_AddSupplierStock.TabIndex = 19;
            this.button_AddSupplierStock.Text = "Add Supplier Stock Line";
            this.button_AddSupplierStock.UseVisualStyleBackColor = true;
            this.button_AddSupplierStock.Click += new System.EventHandler(this.button_AddSupplierStock_Click);
            // 
            // label_MyStock
            // 
            this.label_MyStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_MyStock.Location = new System.Drawing.Point(12, 490);
            this.label_MyStock.Name = "label_MyStock";
            this.label_MyStock.Size = new System.Drawing.Size(90, 20);
            this.label_MyStock.TabIndex = 20;
            this.label_MyStock.Text = "My Stock";
            this.label_MyStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tradeStockLookup1
            // 
            this.tradeStockLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tradeStockLookup1.Location = new System.Drawing.Point(108, 490);
            this.tradeStockLookup1.Name = "tradeStockLookup1";
            this.tradeStockLookup1.Size = new System.Drawing.Size(300, 20);
            this.tradeStockLookup1.TabIndex = 21;
            // 
            // button_AddMyStock
            // 
            this.button_AddMyStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_AddMyStock.Location = new System.Drawing.Point(414, 489);
            this.button_AddMyStock.Name = "button_AddMyStock";
            this.button_AddMyStock.Size = new System.Drawing.Size(160, 22);
            this.button_AddMyStock.TabIndex = 22;
            this.button_AddMyStock.Text = "Add My Stock Line";
            this.button_AddMyStock.UseVisualStyleBackColor = true;
            this.button_AddMyStock.Click += new System.EventHandler(this.button_AddMyStock_Click);
            // 
            // button_LineTax
            // 
            this.button_LineTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_LineTax.Location = new System.Drawing.Point(590, 463);
            this.button_LineTax.Name = "button_LineTax";
            this.button_LineTax.Size = new System.Drawing.Size(190, 22);
            this.button_LineTax.TabIndex = 23;
            this.button_LineTax.Text = "Set HIGHLIGHTED Line Tax";
            this.button_LineTax.UseVisualStyleBackColor = true;
            this.button_LineTax.Click += new System.EventHandler(this.button_LineTax_Click);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Code";
            this.Column1.FillWeight = 100F;
            this.Column1.HeaderText = "Code";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Description";
            this.Column2.FillWeight = 300F;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "UnitDescription";
            this.Column3.FillWeight = 40F;
            this.Column3.HeaderText = "Unit";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "Quantity";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "n2";
            this.Column4.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column4.FillWeight = 60F;
            this.Column4.HeaderText = "Quantity";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "Price";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "n3";
            this.Column5.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column5.FillWeight = 80F;
            this.Column5.HeaderText = "Price";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "DiscountPercent";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "n2";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column6.FillWeight = 50F;
            this.Column6.HeaderText = "Disc %";
            this.Column6.Name = "Column6";
            // 
            // TradeInvoiceEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.button_LineTax);
            this.Controls.Add(this.button_AddMyStock);
            this.Controls.Add(this.tradeStockLookup1);
            this.Controls.Add(this.label_MyStock);
            this.Controls.Add(this.button_AddSupplierStock);
            this.Controls.Add(this.tradeStockSupplierLookup1);
            this.Controls.Add(this.label_SupplierStock);
            this.Controls.Add(this.dataGridViewBase_Lines);
            this.Controls.Add(this.generalTextEdit_InternalNotes);
            this.Controls.Add(this.label_InternalNotes);
            this.Controls.Add(this.generalTextEdit_ClientNotes);
            this.Controls.Add(this.label_ClientNotes);
            this.Controls.Add(this.generalTextEdit_ClientOrderNo);
            this.Controls.Add(this.label_ClientOrderNo);
            this.Controls.Add(this.label_ClientName);
            this.Controls.Add(this.button_Client);
            this.Controls.Add(this.label_Client);
            this.Controls.Add(this.switchEdit_Complete);
            this.Controls.Add(this.dateTimePicker_DueDate);
            this.Controls.Add(this.label_DueDate);
            this.Controls.Add(this.dateTimePicker_InvoiceDate);
            this.Controls.Add(this.label_InvoiceDate);
            this.Controls.Add(this.generalTextEdit_Code);
            this.Controls.Add(this.label_Code);
            this.Name = "TradeInvoiceEdit";
            this.Text = "Invoice";
            this.Load += new System.EventHandler(this.TradeInvoiceEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label_Code, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_Code, 0);
            this.Controls.SetChildIndex(this.label_InvoiceDate, 0);
            this.Controls.SetChildIndex(this.dateTimePicker_InvoiceDate, 0);
            this.Controls.SetChildIndex(this.label_DueDate, 0);
            this.Controls.SetChildIndex(this.dateTimePicker_DueDate, 0);
            this.Controls.SetChildIndex(this.switchEdit_Complete, 0);
            this.Controls.SetChildIndex(this.label_Client, 0);
            this.Controls.SetChildIndex(this.button_Client, 0);
            this.Controls.SetChildIndex(this.label_ClientName, 0);
            this.Controls.SetChildIndex(this.label_ClientOrderNo, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_ClientOrderNo, 0);
            this.Controls.SetChildIndex(this.label_ClientNotes, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_ClientNotes, 0);
            this.Controls.SetChildIndex(this.label_InternalNotes, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_InternalNotes, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase_Lines, 0);
            this.Controls.SetChildIndex(this.label_SupplierStock, 0);
            this.Controls.SetChildIndex(this.tradeStockSupplierLookup1, 0);
            this.Controls.SetChildIndex(this.button_AddSupplierStock, 0);
            this.Controls.SetChildIndex(this.label_MyStock, 0);
            this.Controls.SetChildIndex(this.tradeStockLookup1, 0);
            this.Controls.SetChildIndex(this.button_AddMyStock, 0);
            this.Controls.SetChildIndex(this.button_LineTax, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Invoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Lines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource bindingSource_Invoice;
        private System.Windows.Forms.BindingSource bindingSource_Lines;
        private System.Windows.Forms.Label label_Code;
        private GeneralTextEdit generalTextEdit_Code;
        private System.Windows.Forms.Label label_InvoiceDate;
        private System.Windows.Forms.DateTimePicker dateTimePicker_InvoiceDate;
        private System.Windows.Forms.Label label_DueDate;
        private System.Windows.Forms.DateTimePicker dateTimePicker_DueDate;
        private SwitchEdit switchEdit_Complete;
        private System.Windows.Forms.Label label_Client;
        private System.Windows.Forms.Button button_Client;
        private System.Windows.Forms.Label label_ClientName;
        private System.Windows.Forms.Label label_ClientOrderNo;
        private GeneralTextEdit generalTextEdit_ClientOrderNo;
        private System.Windows.Forms.Label label_ClientNotes;
        private GeneralTextEdit generalTextEdit_ClientNotes;
        private System.Windows.Forms.Label label_InternalNotes;
        private GeneralTextEdit generalTextEdit_InternalNotes;
        private DataGridViewBase dataGridViewBase_Lines;
        private System.Windows.Forms.Label label_SupplierStock;
        private TradeStockSupplierLookup tradeStockSupplierLookup1;
        private System.Windows.Forms.Button button_AddSupplierStock;
        private System.Windows.Forms.Label label_MyStock;
        private TradeStockLookup tradeStockLookup1;
        private System.Windows.Forms.Button button_AddMyStock;
        private System.Windows.Forms.Button button_LineTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
    }
}
