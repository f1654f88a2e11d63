namespace Veldazo
{
    partial class TradeReceivableAccountEdit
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
            this.button_ResetLoginDetails = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_ReceivableAccount_TradeStatementFooterMessage = new System.Windows.Forms.TextBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.textBox_ReceivableAccount_TradeInvoiceFooterMessage = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_LastInvoiceNo = new System.Windows.Forms.Label();
            this.integerEdit1 = new IntegerEdit();
            this.integerEdit2 = new IntegerEdit();
            this.groupBox_Password = new System.Windows.Forms.GroupBox();
            this.button_ResetPassword = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.passwordEdit_New2 = new PasswordEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.passwordEdit_New = new PasswordEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.passwordEdit_Current = new PasswordEdit();
            this.textBox_TradeQuoteFooter = new System.Windows.Forms.TextBox();
            this.label_TradeQuoteFooter = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.groupBox_Password.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(574, 442);
            this.button_Cancel.TabIndex = 13;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(468, 442);
            this.button_Accept.TabIndex = 12;
            // 
            // button_ResetLoginDetails
            // 
            this.button_ResetLoginDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ResetLoginDetails.Location = new System.Drawing.Point(292, 441);
            this.button_ResetLoginDetails.Name = "button_ResetLoginDetails";
            this.button_ResetLoginDetails.Size = new System.Drawing.Size(161, 23);
            this.button_ResetLoginDetails.TabIndex = 11;
            this.button_ResetLoginDetails.Text = "Reset Login Details";
            this.button_ResetLoginDetails.UseVisualStyleBackColor = true;
            this.button_ResetLoginDetails.Click += new System.EventHandler(this.button_ResetLoginDetails_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(28, 325);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 21);
            this.label3.TabIndex = 8;
            this.label3.Text = "Browse Top Count";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(28, 227);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 43);
            this.label2.TabIndex = 6;
            this.label2.Text = "Statement Footer Message";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_ReceivableAccount_TradeStatementFooterMessage
            // 
            this.textBox_ReceivableAccount_TradeStatementFooterMessage.AcceptsReturn = true;
            this.textBox_ReceivableAccount_TradeStatementFooterMessage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "TradeStatementFooterMessage", true));
            this.textBox_ReceivableAccount_TradeStatementFooterMessage.Location = new System.Drawing.Point(135, 224);
            this.textBox_ReceivableAccount_TradeStatementFooterMessage.MaxLength = 2000;
            this.textBox_ReceivableAccount_TradeStatementFooterMessage.Multiline = true;
            this.textBox_ReceivableAccount_TradeStatementFooterMessage.Name = "textBox_ReceivableAccount_TradeStatementFooterMessage";
            this.textBox_ReceivableAccount_TradeStatementFooterMessage.Size = new System.Drawing.Size(541, 93);
            this.textBox_ReceivableAccount_TradeStatementFooterMessage.TabIndex = 7;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(ReceivableAccountDR);
            // 
            // textBox_ReceivableAccount_TradeInvoiceFooterMessage
            // 
            this.textBox_ReceivableAccount_TradeInvoiceFooterMessage.AcceptsReturn = true;
            this.textBox_ReceivableAccount_TradeInvoiceFooterMessage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "TradeInvoiceFooterMessage", true));
            this.textBox_ReceivableAccount_TradeInvoiceFooterMessage.Location = new System.Drawing.Point(135, 29);
            this.textBox_ReceivableAccount_TradeInvoiceFooterMessage.MaxLength = 2000;
            this.textBox_ReceivableAccount_TradeInvoiceFooterMessage.Multiline = true;
            this.textBox_ReceivableAccount_TradeInvoiceFooterMessage.Name = "textBox_ReceivableAccount_TradeInvoiceFooterMessage";
            this.textBox_ReceivableAccount_TradeInvoiceFooterMessage.Size = new System.Drawing.Size(541, 93);
            this.textBox_ReceivableAccount_TradeInvoiceFooterMessage.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(22, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 37);
            this.label1.TabIndex = 2;
            this.label1.Text = "Invoice Footer Message";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_LastInvoiceNo
            // 
            this.label_LastInvoiceNo.Location = new System.Drawing.Point(28, 7);
            this.label_LastInvoiceNo.Name = "label_LastInvoiceNo";
            this.label_LastInvoiceNo.Size = new System.Drawing.Size(107, 20);
            this.label_LastInvoiceNo.TabIndex = 0;
            this.label_LastInvoiceNo.Text = "Last Invoice No";
            this.label_LastInvoiceNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // integerEdit1
            // 
            this.integerEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "TradeLastInvoiceNo", true));
            this.integerEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit1.Location = new System.Drawing.Point(135, 6);
            this.integerEdit1.Name = "integerEdit1";
            this.integerEdit1.Size = new System.Drawing.Size(100, 20);
            this.integerEdit1.TabIndex = 1;
            // 
            // integerEdit2
            // 
            this.integerEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "TradeTopCount", true));
            this.integerEdit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit2.Location = new System.Drawing.Point(135, 325);
            this.integerEdit2.Name = "integerEdit2";
            this.integerEdit2.Size = new System.Drawing.Size(100, 20);
            this.integerEdit2.TabIndex = 9;
            // 
            // groupBox_Password
            // 
            this.groupBox_Password.Controls.Add(this.button_ResetPassword);
            this.groupBox_Password.Controls.Add(this.label6);
            this.groupBox_Password.Controls.Add(this.passwordEdit_New2);
            this.groupBox_Password.Controls.Add(this.label5);
            this.groupBox_Password.Controls.Add(this.passwordEdit_New);
            this.groupBox_Password.Controls.Add(this.label4);
            this.groupBox_Password.Controls.Add(this.passwordEdit_Current);
            this.groupBox_Password.Location = new System.Drawing.Point(135, 351);
            this.groupBox_Password.Name = "groupBox_Password";
            this.groupBox_Password.Size = new System.Drawing.Size(541, 71);
            this.groupBox_Password.TabIndex = 10;
            this.groupBox_Password.TabStop = false;
            this.groupBox_Password.Text = "Reset Password - Passwords are Case Sensitive";
            // 
            // button_ResetPassword
            // 
            this.button_ResetPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ResetPassword.Location = new System.Drawing.Point(430, 34);
            this.button_ResetPassword.Name = "button_ResetPassword";
            this.button_ResetPassword.Size = new System.Drawing.Size(93, 23);
            this.button_ResetPassword.TabIndex = 12;
            this.button_ResetPassword.Text = "Reset Password";
            this.button_ResetPassword.UseVisualStyleBackColor = true;
            this.button_ResetPassword.Click += new System.EventHandler(this.button_ResetPassword_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(282, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 21);
            this.label6.TabIndex = 11;
            this.label6.Text = "New Password Again";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // passwordEdit_New2
            // 
            this.passwordEdit_New2.Location = new System.Drawing.Point(292, 37);
            this.passwordEdit_New2.Name = "passwordEdit_New2";
            this.passwordEdit_New2.PasswordChar = '*';
            this.passwordEdit_New2.Size = new System.Drawing.Size(100, 20);
            this.passwordEdit_New2.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(177, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 21);
            this.label5.TabIndex = 9;
            this.label5.Text = "New Password";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // passwordEdit_New
            // 
            this.passwordEdit_New.Location = new System.Drawing.Point(177, 37);
            this.passwordEdit_New.Name = "passwordEdit_New";
            this.passwordEdit_New.PasswordChar = '*';
            this.passwordEdit_New.Size = new System.Drawing.Size(100, 20);
            this.passwordEdit_New.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 21);
            this.label4.TabIndex = 7;
            this.label4.Text = "Current Password";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // passwordEdit_Current
            // 
            this.passwordEdit_Current.Location = new System.Drawing.Point(6, 37);
            this.passwordEdit_Current.Name = "passwordEdit_Current";
            this.passwordEdit_Current.PasswordChar = '*';
            this.passwordEdit_Current.Size = new System.Drawing.Size(100, 20);
            this.passwordEdit_Current.TabIndex = 0;
            // 
            // textBox_TradeQuoteFooter
            // 
            this.textBox_TradeQuoteFooter.AcceptsReturn = true;
            this.textBox_TradeQuoteFooter.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "TradeQuoteFooterMessage", true));
            this.textBox_TradeQuoteFooter.Location = new System.Drawing.Point(135, 126);
            this.textBox_TradeQuoteFooter.MaxLength = 2000;
            this.textBox_TradeQuoteFooter.Multiline = true;
            this.textBox_TradeQuoteFooter.Name = "textBox_TradeQuoteFooter";
            this.textBox_TradeQuoteFooter.Size = new System.Drawing.Size(541, 93);
            this.textBox_TradeQuoteFooter.TabIndex = 5;
            // 
            // label_TradeQuoteFooter
            // 
            this.label_TradeQuoteFooter.Location = new System.Drawing.Point(28, 127);
            this.label_TradeQuoteFooter.Name = "label_TradeQuoteFooter";
            this.label_TradeQuoteFooter.Size = new System.Drawing.Size(107, 37);
            this.label_TradeQuoteFooter.TabIndex = 4;
            this.label_TradeQuoteFooter.Text = "Estimate/Quote Footer";
            this.label_TradeQuoteFooter.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TradeReceivableAccountEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 491);
            this.Controls.Add(this.textBox_TradeQuoteFooter);
            this.Controls.Add(this.label_TradeQuoteFooter);
            this.Controls.Add(this.groupBox_Password);
            this.Controls.Add(this.integerEdit2);
            this.Controls.Add(this.integerEdit1);
            this.Controls.Add(this.button_ResetLoginDetails);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_ReceivableAccount_TradeStatementFooterMessage);
            this.Controls.Add(this.textBox_ReceivableAccount_TradeInvoiceFooterMessage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_LastInvoiceNo);
            this.Name = "TradeReceivableAccountEdit";
            this.Text = "My Account Details";
            this.Load += new System.EventHandler(this.TradeReceivableAccountEdit_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label_LastInvoiceNo, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.textBox_ReceivableAccount_TradeInvoiceFooterMessage, 0);
            this.Controls.SetChildIndex(this.textBox_ReceivableAccount_TradeStatementFooterMessage, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.button_ResetLoginDetails, 0);
            this.Controls.SetChildIndex(this.integerEdit1, 0);
            this.Controls.SetChildIndex(this.integerEdit2, 0);
            this.Controls.SetChildIndex(this.groupBox_Password, 0);
            this.Controls.SetChildIndex(this.label_TradeQuoteFooter, 0);
            this.Controls.SetChildIndex(this.textBox_TradeQuoteFooter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.groupBox_Password.ResumeLayout(false);
            this.groupBox_Password.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_ResetLoginDetails;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_ReceivableAccount_TradeStatementFooterMessage;
        private System.Windows.Forms.TextBox textBox_ReceivableAccount_TradeInvoiceFooterMessage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_LastInvoiceNo;
        private IntegerEdit integerEdit1;
        private IntegerEdit integerEdit2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.GroupBox groupBox_Password;
        private System.Windows.Forms.Button button_ResetPassword;
        private System.Windows.Forms.Label label6;
        private PasswordEdit passwordEdit_New2;
        private System.Windows.Forms.Label label5;
        private PasswordEdit passwordEdit_New;
        private System.Windows.Forms.Label label4;
        private PasswordEdit passwordEdit_Current;
        private System.Windows.Forms.TextBox textBox_TradeQuoteFooter;
        private System.Windows.Forms.Label label_TradeQuoteFooter;
    }
}
