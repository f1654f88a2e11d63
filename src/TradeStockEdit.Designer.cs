namespace Veldazo
{
    partial class TradeStockEdit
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
            this.label_Description = new System.Windows.Forms.Label();
            this.label_UnitDescription = new System.Windows.Forms.Label();
            this.label_CostPrice = new System.Windows.Forms.Label();
            this.label_SellingPrice = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.generalTextEdit_Description = new Veldazo.GeneralTextEdit();
            this.generalTextEdit_UnitDescription = new Veldazo.GeneralTextEdit();
            this.generalTextEdit_CostPrice = new Veldazo.GeneralTextEdit();
            this.generalTextEdit_SellingPrice = new Veldazo.GeneralTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(368, 164);
            this.button_Cancel.TabIndex = 11;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(262, 164);
            this.button_Accept.TabIndex = 10;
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
            // label_Description
            // 
            this.label_Description.Location = new System.Drawing.Point(12, 38);
            this.label_Description.Name = "label_Description";
            this.label_Description.Size = new System.Drawing.Size(110, 20);
            this.label_Description.TabIndex = 2;
            this.label_Description.Text = "Description";
            this.label_Description.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_Description
            // 
            this.generalTextEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.generalTextEdit_Description.Location = new System.Drawing.Point(128, 38);
            this.generalTextEdit_Description.Name = "generalTextEdit_Description";
            this.generalTextEdit_Description.Size = new System.Drawing.Size(340, 20);
            this.generalTextEdit_Description.TabIndex = 3;
            // 
            // label_UnitDescription
            // 
            this.label_UnitDescription.Location = new System.Drawing.Point(12, 64);
            this.label_UnitDescription.Name = "label_UnitDescription";
            this.label_UnitDescription.Size = new System.Drawing.Size(110, 20);
            this.label_UnitDescription.TabIndex = 4;
            this.label_UnitDescription.Text = "Unit";
            this.label_UnitDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_UnitDescription
            // 
            this.generalTextEdit_UnitDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "UnitDescription", true));
            this.generalTextEdit_UnitDescription.Location = new System.Drawing.Point(128, 64);
            this.generalTextEdit_UnitDescription.Name = "generalTextEdit_UnitDescription";
            this.generalTextEdit_UnitDescription.Size = new System.Drawing.Size(100, 20);
            this.generalTextEdit_UnitDescription.TabIndex = 5;
            // 
            // label_CostPrice
            // 
            this.label_CostPrice.Location = new System.Drawing.Point(12, 90);
            this.label_CostPrice.Name = "label_CostPrice";
            this.label_CostPrice.Size = new System.Drawing.Size(110, 20);
            this.label_CostPrice.TabIndex = 6;
            this.label_CostPrice.Text = "Cost Price";
            this.label_CostPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_CostPrice
            // 
            this.generalTextEdit_CostPrice.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "CostPrice", true));
            this.generalTextEdit_CostPrice.Location = new System.Drawing.Point(128, 90);
            this.generalTextEdit_CostPrice.Name = "generalTextEdit_CostPrice";
            this.generalTextEdit_CostPrice.Size = new System.Drawing.Size(100, 20);
            this.generalTextEdit_CostPrice.TabIndex = 7;
            this.generalTextEdit_CostPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_SellingPrice
            // 
            this.label_SellingPrice.Location = new System.Drawing.Point(12, 116);
            this.label_SellingPrice.Name = "label_SellingPrice";
            this.label_SellingPrice.Size = new System.Drawing.Size(110, 20);
            this.label_SellingPrice.TabIndex = 8;
            this.label_SellingPrice.Text = "Selling Price";
            this.label_SellingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalTextEdit_SellingPrice
            // 
            this.generalTextEdit_SellingPrice.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SellingPrice", true));
            this.generalTextEdit_SellingPrice.Location = new System.Drawing.Point(128, 116);
            this.generalTextEdit_SellingPrice.Name = "generalTextEdit_SellingPrice";
            this.generalTextEdit_SellingPrice.Size = new System.Drawing.Size(100, 20);
            this.generalTextEdit_SellingPrice.TabIndex = 9;
            this.generalTextEdit_SellingPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TradeStockEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 212);
            this.Controls.Add(this.generalTextEdit_SellingPrice);
            this.Controls.Add(this.label_SellingPrice);
            this.Controls.Add(this.generalTextEdit_CostPrice);
            this.Controls.Add(this.label_CostPrice);
            this.Controls.Add(this.generalTextEdit_UnitDescription);
            this.Controls.Add(this.label_UnitDescription);
            this.Controls.Add(this.generalTextEdit_Description);
            this.Controls.Add(this.label_Description);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label_Code);
            this.Name = "TradeStockEdit";
            this.Text = "My Stock Details";
            this.Load += new System.EventHandler(this.TradeStockEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label_Code, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.label_Description, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_Description, 0);
            this.Controls.SetChildIndex(this.label_UnitDescription, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_UnitDescription, 0);
            this.Controls.SetChildIndex(this.label_CostPrice, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_CostPrice, 0);
            this.Controls.SetChildIndex(this.label_SellingPrice, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_SellingPrice, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label label_Code;
        private System.Windows.Forms.Label label_Description;
        private System.Windows.Forms.Label label_UnitDescription;
        private System.Windows.Forms.Label label_CostPrice;
        private System.Windows.Forms.Label label_SellingPrice;
        private UpperCaseEdit upperCaseEdit_Code;
        private GeneralTextEdit generalTextEdit_Description;
        private GeneralTextEdit generalTextEdit_UnitDescription;
        private GeneralTextEdit generalTextEdit_CostPrice;
        private GeneralTextEdit generalTextEdit_SellingPrice;
    }
}
