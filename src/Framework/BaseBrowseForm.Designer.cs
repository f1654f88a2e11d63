namespace Veldazo
{
    partial class BaseBrowseForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.button_Search = new System.Windows.Forms.Button();
            this.button_Clear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Search.Location = new System.Drawing.Point(12, 325);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(100, 22);
            this.button_Search.TabIndex = 98;
            this.button_Search.Text = "Search";
            this.button_Search.UseVisualStyleBackColor = true;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            // 
            // button_Clear
            // 
            this.button_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Clear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Clear.Location = new System.Drawing.Point(118, 325);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(100, 22);
            this.button_Clear.TabIndex = 99;
            this.button_Clear.Text = "Clear";
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // BaseBrowseForm
            // 
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.Add(this.button_Clear);
            this.Controls.Add(this.button_Search);
            this.Name = "BaseBrowseForm";
            this.Text = "BaseBrowseForm";
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.Button button_Search;
        protected System.Windows.Forms.Button button_Clear;
    }
}
