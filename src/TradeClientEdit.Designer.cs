namespace Veldazo
{
    partial class TradeClientEdit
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
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.label_Code = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_PostalAddress = new System.Windows.Forms.Label();
            this.label_ActualAddress = new System.Windows.Forms.Label();
            this.label_WorkPhone = new System.Windows.Forms.Label();
            this.label_HomePhone = new System.Windows.Forms.Label();
            this.label_MobilePhone = new System.Windows.Forms.Label();
            this.label_EmailAddress = new System.Windows.Forms.Label();
            this.label_InvoiceDiscount = new System.Windows.Forms.Label();
            this.label_InvoiceMarkup = new System.Windows.Forms.Label();
            this.label_InternalNotes = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.generalTextEdit_Name = new Veldazo.GeneralTextEdit();
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.generalTextEdit_PostalAddress = new Veldazo.GeneralTextEdit();
            this.generalTextEdit_ActualAddress = new Veldazo.GeneralTextEdit();
            this.generalTextEdit_WorkPhone = new Veldazo.GeneralTextEdit();
            this.generalTextEdit_HomePhone = new Veldazo.GeneralTextEdit();
            this.generalTextEdit_MobilePhone = new Veldazo.GeneralTextEdit();
            this.generalTextEdit_EmailAddress = new Veldazo.GeneralTextEdit();
            this.generalTextEdit_InvoiceDiscount = new Veldazo.GeneralTextEdit();
            this.generalTextEdit_InvoiceMarkup = new Veldazo.GeneralTextEdit();
            this.generalTextEdit_InternalNotes = new Veldazo.GeneralTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(368, 336);
            this.button_Cancel.TabIndex = 25;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(262, 336);
            this.button_Accept.TabIndex = 24;
            // 
            // label_Code
            // 
            this.label_Code.Location = new System.Drawing.Point(12, 12);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(110, 20);
            this.label_Code.TabIndex = 0;
            this.label_Code.Text = "Code";
            this.label_Code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(128, 12);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(140, 20);
            this.upperCaseEdit_Code.TabIndex = 1;
            // 
            // label_Name
            // 
            this.label_Name.Location = new System.Drawing.Point(12, 38);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(110, 20);
            this.label_Name.TabIndex = 2;
            this.label_Name.Text = "Name";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_Name
            // 
            this.generalTextEdit_Name.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Name", true));
            this.generalTextEdit_Name.Location = new System.Drawing.Point(128, 38);
            this.generalTextEdit_Name.Name = "generalTextEdit_Name";
            this.generalTextEdit_Name.Size = new System.Drawing.Size(340, 20);
            this.generalTextEdit_Name.TabIndex = 3;
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(128, 64);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
            this.switchEdit_Active.TabIndex = 5;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // label_PostalAddress
            // 
            this.label_PostalAddress.Location = new System.Drawing.Point(12, 90);
            this.label_PostalAddress.Name = "label_PostalAddress";
            this.label_PostalAddress.Size = new System.Drawing.Size(110, 20);
            this.label_PostalAddress.TabIndex = 6;
            this.label_PostalAddress.Text = "Postal Address";
            this.label_PostalAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_PostalAddress
            // 
            this.generalTextEdit_PostalAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "PostalAddress", true));
            this.generalTextEdit_PostalAddress.Location = new System.Drawing.Point(128, 90);
            this.generalTextEdit_PostalAddress.Name = "generalTextEdit_PostalAddress";
            this.generalTextEdit_PostalAddress.Size = new System.Drawing.Size(340, 20);
            this.generalTextEdit_PostalAddress.TabIndex = 7;
            // 
            // label_ActualAddress
            // 
            this.label_ActualAddress.Location = new System.Drawing.Point(12, 116);
            this.label_ActualAddress.Name = "label_ActualAddress";
            this.label_ActualAddress.Size = new System.Drawing.Size(110, 20);
            this.label_ActualAddress.TabIndex = 8;
            this.label_ActualAddress.Text = "Actual Address";
            this.label_ActualAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_ActualAddress
            // 
            this.generalTextEdit_ActualAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ActualAddress", true));
            this.generalTextEdit_ActualAddress.Location = new System.Drawing.Point(128, 116);
            this.generalTextEdit_ActualAddress.Name = "generalTextEdit_ActualAddress";
            this.generalTextEdit_ActualAddress.Size = new System.Drawing.Size(340, 20);
            this.generalTextEdit_ActualAddress.TabIndex = 9;
            // 
            // label_WorkPhone
            // 
            this.label_WorkPhone.Location = new System.Drawing.Point(12, 142);
            this.label_WorkPhone.Name = "label_WorkPhone";
            this.label_WorkPhone.Size = new System.Drawing.Size(110, 20);
            this.label_WorkPhone.TabIndex = 10;
            this.label_WorkPhone.Text = "Work Phone";
            this.label_WorkPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_WorkPhone
            // 
            this.generalTextEdit_WorkPhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "WorkPhone", true));
            this.generalTextEdit_WorkPhone.Location = new System.Drawing.Point(128, 142);
            this.generalTextEdit_WorkPhone.Name = "generalTextEdit_WorkPhone";
            this.generalTextEdit_WorkPhone.Size = new System.Drawing.Size(140, 20);
            this.generalTextEdit_WorkPhone.TabIndex = 11;
            // 
            // label_HomePhone
            // 
            this.label_HomePhone.Location = new System.Drawing.Point(12, 168);
            this.label_HomePhone.Name = "label_HomePhone";
            this.label_HomePhone.Size = new System.Drawing.Size(110, 20);
            this.label_HomePhone.TabIndex = 12;
            this.label_HomePhone.Text = "Home Phone";
            this.label_HomePhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_HomePhone
            // 
            this.generalTextEdit_HomePhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "HomePhone", true));
            this.generalTextEdit_HomePhone.Location = new System.Drawing.Point(128, 168);
            this.generalTextEdit_HomePhone.Name = "generalTextEdit_HomePhone";
            this.generalTextEdit_HomePhone.Size = new System.Drawing.Size(140, 20);
            this.generalTextEdit_HomePhone.TabIndex = 13;
            // 
            // label_MobilePhone
            // 
            this.label_MobilePhone.Location = new System.Drawing.Point(12, 194);
            this.label_MobilePhone.Name = "label_MobilePhone";
            this.label_MobilePhone.Size = new System.Drawing.Size(110, 20);
            this.label_MobilePhone.TabIndex = 14;
            this.label_MobilePhone.Text = "Mobile Phone";
            this.label_MobilePhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_MobilePhone
            // 
            this.generalTextEdit_MobilePhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "MobilePhone", true));
            this.generalTextEdit_MobilePhone.Location = new System.Drawing.Point(128, 194);
            this.generalTextEdit_MobilePhone.Name = "generalTextEdit_MobilePhone";
            this.generalTextEdit_MobilePhone.Size = new System.Drawing.Size(140, 20);
            this.generalTextEdit_MobilePhone.TabIndex = 15;
            // 
            // label_EmailAddress
            // 
            this.label_EmailAddress.Location = new System.Drawing.Point(12, 220);
            this.label_EmailAddress.Name = "label_EmailAddress";
            this.label_EmailAddress.Size = new System.Drawing.Size(110, 20);
            this.label_EmailAddress.TabIndex = 16;
            this.label_EmailAddress.Text = "Email Address";
            this.label_EmailAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_EmailAddress
            // 
            this.generalTextEdit_EmailAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "EmailAddress", true));
            this.generalTextEdit_EmailAddress.Location = new System.Drawing.Point(128, 220);
            this.generalTextEdit_EmailAddress.Name = "generalTextEdit_EmailAddress";
            this.generalTextEdit_EmailAddress.Size = new System.Drawing.Size(340, 20);
            this.generalTextEdit_EmailAddress.TabIndex = 17;
            // 
            // label_InvoiceDiscount
            // 
            this.label_InvoiceDiscount.Location = new System.Drawing.Point(12, 246);
            this.label_InvoiceDiscount.Name = "label_InvoiceDiscount";
            this.label_InvoiceDiscount.Size = new System.Drawing.Size(110, 20);
            this.label_InvoiceDiscount.TabIndex = 18;
            this.label_InvoiceDiscount.Text = "Invoice Discount %";
            this.label_InvoiceDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_InvoiceDiscount
            // 
            this.generalTextEdit_InvoiceDiscount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "InvoiceDiscount", true));
            this.generalTextEdit_InvoiceDiscount.Location = new System.Drawing.Point(128, 246);
            this.generalTextEdit_InvoiceDiscount.Name = "generalTextEdit_InvoiceDiscount";
            this.generalTextEdit_InvoiceDiscount.Size = new System.Drawing.Size(100, 20);
            this.generalTextEdit_InvoiceDiscount.TabIndex = 19;
            this.generalTextEdit_InvoiceDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_InvoiceMarkup
            // 
            this.label_InvoiceMarkup.Location = new System.Drawing.Point(12, 272);
            this.label_InvoiceMarkup.Name = "label_InvoiceMarkup";
            this.label_InvoiceMarkup.Size = new System.Drawing.Size(110, 20);
            this.label_InvoiceMarkup.TabIndex = 20;
            this.label_InvoiceMarkup.Text = "Invoice Markup %";
            this.label_InvoiceMarkup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_InvoiceMarkup
            // 
            this.generalTextEdit_InvoiceMarkup.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "InvoiceMarkup", true));
            this.generalTextEdit_InvoiceMarkup.Location = new System.Drawing.Point(128, 272);
            this.generalTextEdit_InvoiceMarkup.Name = "generalTextEdit_InvoiceMarkup";
            this.generalTextEdit_InvoiceMarkup.Size = new System.Drawing.Size(100, 20);
            this.generalTextEdit_InvoiceMarkup.TabIndex = 21;
            this.generalTextEdit_InvoiceMarkup.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_InternalNotes
            // 
            this.label_InternalNotes.Location = new System.Drawing.Point(12, 298);
            this.label_InternalNotes.Name = "label_InternalNotes";
            this.label_InternalNotes.Size = new System.Drawing.Size(110, 20);
            this.label_InternalNotes.TabIndex = 22;
            this.label_InternalNotes.Text = "Internal Notes";
            this.label_InternalNotes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_InternalNotes
            // 
            this.generalTextEdit_InternalNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "InternalNotes", true));
            this.generalTextEdit_InternalNotes.Location = new System.Drawing.Point(128, 298);
            this.generalTextEdit_InternalNotes.Name = "generalTextEdit_InternalNotes";
            this.generalTextEdit_InternalNotes.Size = new System.Drawing.Size(340, 20);
            this.generalTextEdit_InternalNotes.TabIndex = 23;
            // 
            // TradeClientEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 384);
            this.Controls.Add(this.generalTextEdit_InternalNotes);
            this.Controls.Add(this.label_InternalNotes);
            this.Controls.Add(this.generalTextEdit_InvoiceMarkup);
            this.Controls.Add(this.label_InvoiceMarkup);
            this.Controls.Add(this.generalTextEdit_InvoiceDiscount);
            this.Controls.Add(this.label_InvoiceDiscount);
            this.Controls.Add(this.generalTextEdit_EmailAddress);
            this.Controls.Add(this.label_EmailAddress);
            this.Controls.Add(this.generalTextEdit_MobilePhone);
            this.Controls.Add(this.label_MobilePhone);
            this.Controls.Add(this.generalTextEdit_HomePhone);
            this.Controls.Add(this.label_HomePhone);
            this.Controls.Add(this.generalTextEdit_WorkPhone);
            this.Controls.Add(this.label_WorkPhone);
            this.Controls.Add(this.generalTextEdit_ActualAddress);
            this.Controls.Add(this.label_ActualAddress);
            this.Controls.Add(this.generalTextEdit_PostalAddress);
            this.Controls.Add(this.label_PostalAddress);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.generalTextEdit_Name);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label_Code);
            this.Name = "TradeClientEdit";
            this.Text = "My Client Details";
            this.Load += new System.EventHandler(this.TradeClientEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label_Code, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.label_Name, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_Name, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.label_PostalAddress, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_PostalAddress, 0);
            this.Controls.SetChildIndex(this.label_ActualAddress, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_ActualAddress, 0);
            this.Controls.SetChildIndex(this.label_WorkPhone, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_WorkPhone, 0);
            this.Controls.SetChildIndex(this.label_HomePhone, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_HomePhone, 0);
            this.Controls.SetChildIndex(this.label_MobilePhone, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_MobilePhone, 0);
            this.Controls.SetChildIndex(this.label_EmailAddress, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_EmailAddress, 0);
            this.Controls.SetChildIndex(this.label_InvoiceDiscount, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_InvoiceDiscount, 0);
            this.Controls.SetChildIndex(this.label_InvoiceMarkup, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_InvoiceMarkup, 0);
            this.Controls.SetChildIndex(this.label_InternalNotes, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_InternalNotes, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label label_Code;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_PostalAddress;
        private System.Windows.Forms.Label label_ActualAddress;
        private System.Windows.Forms.Label label_WorkPhone;
        private System.Windows.Forms.Label label_HomePhone;
        private System.Windows.Forms.Label label_MobilePhone;
        private System.Windows.Forms.Label label_EmailAddress;
        private System.Windows.Forms.Label label_InvoiceDiscount;
        private System.Windows.Forms.Label label_InvoiceMarkup;
        private System.Windows.Forms.Label label_InternalNotes;
        private UpperCaseEdit upperCaseEdit_Code;
        private GeneralTextEdit generalTextEdit_Name;
        private SwitchEdit switchEdit_Active;
        private GeneralTextEdit generalTextEdit_PostalAddress;
        private GeneralTextEdit generalTextEdit_ActualAddress;
        private GeneralTextEdit generalTextEdit_WorkPhone;
        private GeneralTextEdit generalTextEdit_HomePhone;
        private GeneralTextEdit generalTextEdit_MobilePhone;
        private GeneralTextEdit generalTextEdit_EmailAddress;
        private GeneralTextEdit generalTextEdit_InvoiceDiscount;
        private GeneralTextEdit generalTextEdit_InvoiceMarkup;
        private GeneralTextEdit generalTextEdit_InternalNotes;
    }
}
