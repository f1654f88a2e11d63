namespace Veldazo
{
    partial class PriceForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewBase1 = new DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_VeldazoImportFiles = new System.Windows.Forms.Button();
            this.Button_DownloadStockCSV = new System.Windows.Forms.Button();
            this.label_Keywords = new System.Windows.Forms.Label();
            this.generalTextEdit_Keywords = new GeneralTextEdit();
            this.generalTextEdit_Code = new GeneralTextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.backgroundWorker_Download = new System.ComponentModel.BackgroundWorker();
            this.Button_DownloadStockCSVBought = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(276, 501);
            this.button_Search.TabIndex = 5;
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(276, 524);
            this.button_Clear.TabIndex = 6;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(692, 524);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(692, 549);
            this.button_Accept.Visible = false;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(792, 501);
            this.dataGridViewBase1.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Code";
            this.Column1.HeaderText = "Code";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "PowerbaseCode";
            this.Column2.HeaderText = "Powerbase Code";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "FullDescription";
            this.Column3.FillWeight = 300F;
            this.Column3.HeaderText = "Description";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "UnitDescription";
            this.Column4.FillWeight = 50F;
            this.Column4.HeaderText = "Unit";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "SellingPrice";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n3";
            this.Column5.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column5.HeaderText = "Selling Price";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "YourPrice";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n3";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column6.HeaderText = "Our Price";
            this.Column6.Name = "Column6";
            // 
            // button_VeldazoImportFiles
            // 
            this.button_VeldazoImportFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_VeldazoImportFiles.Location = new System.Drawing.Point(536, 524);
            this.button_VeldazoImportFiles.Name = "button_VeldazoImportFiles";
            this.button_VeldazoImportFiles.Size = new System.Drawing.Size(149, 23);
            this.button_VeldazoImportFiles.TabIndex = 9;
            this.button_VeldazoImportFiles.Text = "Create Veldazo Import Files";
            this.button_VeldazoImportFiles.UseVisualStyleBackColor = true;
            this.button_VeldazoImportFiles.Click += new System.EventHandler(this.button_VeldazoImportFiles_Click);
            // 
            // Button_DownloadStockCSV
            // 
            this.Button_DownloadStockCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_DownloadStockCSV.Location = new System.Drawing.Point(381, 525);
            this.Button_DownloadStockCSV.Name = "Button_DownloadStockCSV";
            this.Button_DownloadStockCSV.Size = new System.Drawing.Size(149, 22);
            this.Button_DownloadStockCSV.TabIndex = 8;
            this.Button_DownloadStockCSV.Text = "Download Full Stock File";
            this.Button_DownloadStockCSV.UseVisualStyleBackColor = true;
            this.Button_DownloadStockCSV.Click += new System.EventHandler(this.Button_DownloadStockCSV_Click);
            // 
            // label_Keywords
            // 
            this.label_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Keywords.Location = new System.Drawing.Point(89, 504);
            this.label_Keywords.Name = "label_Keywords";
            this.label_Keywords.Size = new System.Drawing.Size(176, 20);
            this.label_Keywords.TabIndex = 3;
            this.label_Keywords.Text = "Keywords";
            this.label_Keywords.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalTextEdit_Keywords
            // 
            this.generalTextEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.generalTextEdit_Keywords.Location = new System.Drawing.Point(89, 524);
            this.generalTextEdit_Keywords.Name = "generalTextEdit_Keywords";
            this.generalTextEdit_Keywords.Size = new System.Drawing.Size(176, 20);
            this.generalTextEdit_Keywords.TabIndex = 4;
            // 
            // generalTextEdit_Code
            // 
            this.generalTextEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.generalTextEdit_Code.Location = new System.Drawing.Point(13, 524);
            this.generalTextEdit_Code.Name = "generalTextEdit_Code";
            this.generalTextEdit_Code.Size = new System.Drawing.Size(70, 20);
            this.generalTextEdit_Code.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(12, 504);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // backgroundWorker_Download
            // 
            this.backgroundWorker_Download.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Download_DoWork);
            this.backgroundWorker_Download.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_Download_ProgressChanged);
            this.backgroundWorker_Download.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_Download_RunWorkerCompleted);
            // 
            // Button_DownloadStockCSVBought
            // 
            this.Button_DownloadStockCSVBought.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_DownloadStockCSVBought.Location = new System.Drawing.Point(381, 503);
            this.Button_DownloadStockCSVBought.Name = "Button_DownloadStockCSVBought";
            this.Button_DownloadStockCSVBought.Size = new System.Drawing.Size(149, 22);
            this.Button_DownloadStockCSVBought.TabIndex = 7;
            this.Button_DownloadStockCSVBought.Text = "Download Bought Items";
            this.Button_DownloadStockCSVBought.UseVisualStyleBackColor = true;
            this.Button_DownloadStockCSVBought.Click += new System.EventHandler(this.button_DownloadBought_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(536, 501);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(256, 20);
            this.label2.TabIndex = 103;
            this.label2.Text = "Prices, Terms of Sale or Offers may vary or expire";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PriceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Button_DownloadStockCSVBought);
            this.Controls.Add(this.generalTextEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.generalTextEdit_Keywords);
            this.Controls.Add(this.label_Keywords);
            this.Controls.Add(this.button_VeldazoImportFiles);
            this.Controls.Add(this.Button_DownloadStockCSV);
            this.Controls.Add(this.dataGridViewBase1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PriceForm";
            this.Text = "Price Details";
            this.Load += new System.EventHandler(this.PriceForm_Load);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.Button_DownloadStockCSV, 0);
            this.Controls.SetChildIndex(this.button_VeldazoImportFiles, 0);
            this.Controls.SetChildIndex(this.label_Keywords, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_Code, 0);
            this.Controls.SetChildIndex(this.Button_DownloadStockCSVBought, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.Button button_VeldazoImportFiles;
        private System.Windows.Forms.Button Button_DownloadStockCSV;
        private System.Windows.Forms.Label label_Keywords;
        private GeneralTextEdit generalTextEdit_Keywords;
        private GeneralTextEdit generalTextEdit_Code;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Download;
        private System.Windows.Forms.Button Button_DownloadStockCSVBought;
        private System.Windows.Forms.Label label2;
    }
}
