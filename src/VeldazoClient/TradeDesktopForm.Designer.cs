namespace VeldazoClient
{
    partial class TradeDesktopForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_MyStock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MyClients = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Tax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Prices = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_AssignPackingSlipLines = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MyAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_TrialBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_MyStock,
            this.toolStripMenuItem_MyClients,
            this.toolStripMenuItem_Tax,
            this.toolStripMenuItem_Prices,
            this.toolStripMenuItem_AssignPackingSlipLines,
            this.toolStripMenuItem_MyAccount,
            this.toolStripMenuItem_TrialBalance,
            this.toolStripMenuItem_Exit});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // toolStripMenuItem_MyStock
            // 
            this.toolStripMenuItem_MyStock.Name = "toolStripMenuItem_MyStock";
            this.toolStripMenuItem_MyStock.Text = "My &Stock";
            this.toolStripMenuItem_MyStock.Click += new System.EventHandler(this.toolStripMenuItem_MyStock_Click);
            // 
            // toolStripMenuItem_MyClients
            // 
            this.toolStripMenuItem_MyClients.Name = "toolStripMenuItem_MyClients";
            this.toolStripMenuItem_MyClients.Text = "My &Clients";
            this.toolStripMenuItem_MyClients.Click += new System.EventHandler(this.toolStripMenuItem_MyClients_Click);
            // 
            // toolStripMenuItem_Tax
            // 
            this.toolStripMenuItem_Tax.Name = "toolStripMenuItem_Tax";
            this.toolStripMenuItem_Tax.Text = "&Tax";
            this.toolStripMenuItem_Tax.Click += new System.EventHandler(this.toolStripMenuItem_Tax_Click);
            // 
            // toolStripMenuItem_Prices
            // 
            this.toolStripMenuItem_Prices.Name = "toolStripMenuItem_Prices";
            this.toolStripMenuItem_Prices.Text = "&Prices";
            this.toolStripMenuItem_Prices.Click += new System.EventHandler(this.toolStripMenuItem_Prices_Click);
            // 
            // toolStripMenuItem_AssignPackingSlipLines
            // 
            this.toolStripMenuItem_AssignPackingSlipLines.Name = "toolStripMenuItem_AssignPackingSlipLines";
            this.toolStripMenuItem_AssignPackingSlipLines.Text = "Assign Packing Slip &Lines";
            this.toolStripMenuItem_AssignPackingSlipLines.Click += new System.EventHandler(this.toolStripMenuItem_AssignPackingSlipLines_Click);
            // 
            // toolStripMenuItem_MyAccount
            // 
            this.toolStripMenuItem_MyAccount.Name = "toolStripMenuItem_MyAccount";
            this.toolStripMenuItem_MyAccount.Text = "My &Account";
            this.toolStripMenuItem_MyAccount.Click += new System.EventHandler(this.toolStripMenuItem_MyAccount_Click);
            // 
            // toolStripMenuItem_TrialBalance
            // 
            this.toolStripMenuItem_TrialBalance.Name = "toolStripMenuItem_TrialBalance";
            this.toolStripMenuItem_TrialBalance.Text = "Trial &Balance";
            this.toolStripMenuItem_TrialBalance.Click += new System.EventHandler(this.toolStripMenuItem_TrialBalance_Click);
            // 
            // toolStripMenuItem_Exit
            // 
            this.toolStripMenuItem_Exit.Name = "toolStripMenuItem_Exit";
            this.toolStripMenuItem_Exit.Text = "E&xit";
            this.toolStripMenuItem_Exit.Click += new System.EventHandler(this.toolStripMenuItem_Exit_Click);
            // 
            // TradeDesktopForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "TradeDesktopForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Veldazo Trade Desktop";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_MyStock;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_MyClients;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Tax;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Prices;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AssignPackingSlipLines;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_MyAccount;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_TrialBalance;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Exit;
    }
}
