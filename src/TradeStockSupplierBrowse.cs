/*
 * Builds a SQL query over Stock from a code prefix and space-separated keywords, and shows the
 * result in the grid ordered by code. Search reruns the query, and Clear empties both filters
 * first. In lookup mode, Accept wraps the highlighted row in a StockDR and passes it to
 * AcceptHandler. Errors from loading or accepting go to the status strip.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Browses the wholesaler's current stock; in a lookup, Accept hands the highlighted item back as a StockDR.
    /// </summary>
    public class TradeStockSupplierBrowse : BaseBrowseForm
    {
        private CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        private System.ComponentModel.IContainer components;
        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_Code;
        public GeneralTextEdit generalTextEdit_Keywords;
        public GeneralTextEdit generalTextEdit_Code;
        /// <summary>
        /// The last query result, replaced on each search.
        /// </summary>
        private DataTable DataTable;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.generalTextEdit_Keywords = new Veldazo.GeneralTextEdit();
            this.generalTextEdit_Code = new Veldazo.GeneralTextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label_Code = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Location = new System.Drawing.Point(364, 524);
            // 
            // button_Clear
            // 
            this.button_Clear.Location = new System.Drawing.Point(470, 524);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(682, 524);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(576, 524);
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
            this.Column4});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(792, 473);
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
            this.Column2.DataPropertyName = "FullDescription";
            this.Column2.FillWeight = 300F;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "UnitDescription";
            this.Column3.FillWeight = 30F;
            this.Column3.HeaderText = "Unit";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "SellingPrice";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n3";
            this.Column4.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column4.HeaderText = "Selling Price";
            this.Column4.Name = "Column4";
            // 
            // generalTextEdit_Keywords
            // 
            this.generalTextEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.generalTextEdit_Keywords.Location = new System.Drawing.Point(133, 497);
            this.generalTextEdit_Keywords.Name = "generalTextEdit_Keywords";
            this.generalTextEdit_Keywords.Size = new System.Drawing.Size(201, 20);
            this.generalTextEdit_Keywords.TabIndex = 4;
            // 
            // generalTextEdit_Code
            // 
            this.generalTextEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.generalTextEdit_Code.Location = new System.Drawing.Point(6, 497);
            this.generalTextEdit_Code.Name = "generalTextEdit_Code";
            this.generalTextEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.generalTextEdit_Code.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(133, 476);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(201, 21);
            this.label1.TabIndex = 3;
            this.label1.Text = "Keywords";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Code
            // 
            this.label_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Code.Location = new System.Drawing.Point(6, 476);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(100, 21);
            this.label_Code.TabIndex = 1;
            this.label_Code.Text = "Code";
            this.label_Code.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TradeStockSupplierBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.generalTextEdit_Keywords);
            this.Controls.Add(this.generalTextEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_Code);
            this.Controls.Add(this.dataGridViewBase1);
            this.Name = "TradeStockSupplierBrowse";
            this.Text = "Supplier Stock Browse";
            this.Load += new System.EventHandler(TradeStockSupplierBrowse_Load);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label_Code, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_Code, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_Keywords, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public TradeStockSupplierBrowse()
        {
            InitializeComponent();
        }

        public void LoadDataSetAndAssignToGrid()
        {
            // With CONCAT_NULL_YIELDS_NULL OFF, SQL Server treats NULL as an empty string when
            // concatenating, so the keyword test below still matches on the code when
            // FullDescription is null.
            string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT Stock.* FROM Stock ";
            sql += " WHERE Stock.ObsoleteDate IS NULL AND Stock.LifeCycle <= 2 ";

            if (!String.IsNullOrEmpty(generalTextEdit_Code.Text))
            {
                // Prefix match: "AB" finds codes starting with AB.
                sql += " AND Stock.Code like '" + HelperString.SqlSafe(generalTextEdit_Code.Text.Trim()) + "%'";
            }

            string keywords = generalTextEdit_Keywords.Text;

            // Each keyword adds its own AND condition on "code, space, description". For example,
            // "red pipe" needs both '%red%' and '%pipe%' to match, in either order.
            for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
            {
                string keyword = HelperString.SqlSafe(HelperString.Field(keywords, i, ' '));

                sql += " AND Stock.Code+' ' + Stock.FullDescription like '%" + keyword + "%' ";
            }

            sql += " ORDER BY Stock.Code ";

            DataTable = cService.GetDataSetFromSql(sql).Tables[0];
            dataGridViewBase1.DataSource = DataTable;
            StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;

            // With results, focus goes to the grid; with none, it goes back to the code box for
            // another search.
            if (DataTable.Rows.Count > 0)
            {
                dataGridViewBase1.Focus();
            }
            else
            {
                generalTextEdit_Code.Focus();
            }
        }

        public override Boolean HandleAccept()
        {
            // Outside a lookup, Accept hands nothing back and returns false.
            if (!InLookup)
            {
                return false;
            }

            try
            {
                if (this.AcceptHandler != null)
                {
                    DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);

                    AcceptHandler(new StockDR(row));
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
                return false;
            }

            return true;
        }

        public override void HandleClear()
        {
            generalTextEdit_Code.Text = "";
            generalTextEdit_Keywords.Text = "";

            // Both filters are empty, so the search lists all stock that passes the fixed
            // conditions.
            HandleSearch();
        }

        public override void HandleSearch()
        {
            try
            {
                LoadDataSetAndAssignToGrid();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void TradeStockSupplierBrowse_Load(object sender, EventArgs e)
        {
            SetDefaultControlDetails(dataGridViewBase1);
        }
    }
}
