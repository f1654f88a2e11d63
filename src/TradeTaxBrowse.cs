/*
 * Shows records from the V7Tax view in a grid that the user filters by an Active switch, a code
 * prefix and keywords, and is either a lookup or an ordinary browse. Loading the form and
 * HandleSearch both rebuild a SELECT statement from the current filter controls, run it through
 * CommonService and bind the first result table to the grid. HandleClear resets the filters and
 * searches again. HandleAccept wraps the highlighted row in a TaxDR for AcceptHandler when the
 * form is a lookup, and otherwise hands over to HandleEdit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    public class TradeTaxBrowse : BaseBrowseForm
    {
        #region Private Variables

        private IContainer components = null;
        private DataGridViewBase dataGridViewBase1;
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewCheckBoxColumn Active;
        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        public UpperCaseEdit upperCaseEdit_Code;
        /// <summary>
        /// Holds the first table of the last query that returned a DataSet, and the grid's
        /// DataSource points at it, so the grid's rows are this table's rows.
        /// </summary>
        private DataTable DataTable;
        private Label label2;
        private Label label1;

        #endregion


        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradeTaxBrowse));
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.Description,
            this.Active});
            this.dataGridViewBase1.Location = new System.Drawing.Point(2, 1);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(589, 273);
            this.dataGridViewBase1.TabIndex = 103;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.FillWeight = 300F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // Active
            // 
            this.Active.DataPropertyName = "Active";
            this.Active.HeaderText = "Active";
            this.Active.Name = "Active";
            this.Active.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(342, 297);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
            this.switchEdit_Active.TabIndex = 108;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(118, 297);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 107;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(118, 277);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(214, 20);
            this.label2.TabIndex = 106;
            this.label2.Text = "Keywords";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 297);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 105;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(12, 277);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 104;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TradeTaxBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Name = "TradeTaxBrowse";
            this.Text = "Tax Browse";
            this.Load += new System.EventHandler(this.TradeTaxBrowse_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Construction
        public TradeTaxBrowse()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Helpers
        private string GetBaseSelectSql()
        {
            // In SQL Server, turning CONCAT_NULL_YIELDS_NULL off makes a null joined to a string
            // give the string. The keyword filter builds Code+' '+Description, and a null
            // Description would otherwise null the whole expression so the row could never match.
            string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
            sql += " V7Tax.* ";
            sql += " FROM V7Tax ";

            return sql;
        }

        private void loadDataSetAndAssignToGrid()
        {
            // This condition gives every later filter a leading AND to attach to, so any
            // combination of filters can be appended.
            string whereSql = " WHERE V7Tax.Oid is not null ";
            if (switchEdit_Active.Checked == true)
            {
                whereSql += " AND V7Tax.Active = 1";
            }

            // The code box adds a prefix match: "VA" adds Code like 'VA%', which matches "VAT" but
            // not "EVA".
            if (!String.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                String searchCodeString = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                whereSql = whereSql+ " AND V7Tax.Code like '" + searchCodeString + "%'";
            }

            if (!String.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                // Split by space, each word must match code or description
                String text = upperCaseEdit_Keywords.Text;
                // Each space-separated field adds its own AND clause, so all of them must appear.
                // For example, "VAT ZERO" yields two like clauses, and a row matches only if its
                // code plus description contains both words.
                for (int i = 0; i < HelperString.FieldCount(text, ' '); i++)
                {
                    string token = HelperString.SqlSafe(HelperString.Field(text, i, ' '));
                    whereSql = whereSql + " AND V7Tax.Code+' '+Description like '%" + token + "%' ";
                }
            }

            string sql = GetBaseSelectSql();
            sql = sql + whereSql;
            sql = sql + " ORDER BY V7Tax.Code ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = commonService.GetDataSetFromSql(sql);
            // When no DataSet comes back the grid is emptied; otherwise the code expects at least
            // one table.
            if (dataSet != null)
            {
                this.DataTable = dataSet.Tables[0];
                dataGridViewBase1.DataSource = this.DataTable;
            }
            else
            {
                dataGridViewBase1.DataSource = null;
            }
        }

        public override bool HandleAccept()
        {
             // In lookup mode the highlighted row goes to AcceptHandler, and the result is true
             // unless an exception is raised.
             if (base.InLookup)
             {
                 try
                 {
                     if (AcceptHandler != null)
                     {
                         DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                         TaxDR dr = new TaxDR(row);
                         AcceptHandler(dr);
                     }
                 }
                 catch (Exception e)
                 {
                     // Any exception from reading the row or from the handler is shown in the
                     // status strip, and false is returned.
                     StatusStripText = e.Message;
                     return false;
                 }
                 return true;
             }
             else
             {
                 // Outside a lookup, accepting opens the edit path and returns false.
                 HandleEdit();
                 return false;
             }
        }

        public override void HandleClear()
        {
            // Sets Active back to checked, matching its initial state in the designer, before
            // reloading with no code or keyword filter.
            switchEdit_Active.Checked = true;
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";
            this.HandleSearch();
        }

        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

        /// <summary>
        /// Re-reads one record by oid and copies Active, Code and Description into the given browse
        /// row, but only when exactly one row comes back. It then scrolls the grid to the row bound
        /// to browseRow if it is off screen and selects that row and its first cell.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string sql = GetBaseSelectSql();
            sql = sql + " WHERE V7Tax.Oid=" + oid + " ";
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = commonService.GetDataSetFromSql(sql);
            if (dataSet != null
                    &&
                (dataSet.Tables[0].Rows.Count == 1))
            {
                DataRow row = dataSet.Tables[0].Rows[0];
                TaxDR toRow = new TaxDR(browseRow);
                TaxDR fromRow = new TaxDR(row);
                toRow.Active = fromRow.Active;
                toRow.Code = fromRow.Code;
                toRow.Description = fromRow.Description;
            }

            // The search for the grid row runs even when the re-read did not update the row.
            foreach (DataGridViewRow row in dataGridViewBase1.Rows)
            {
                DataRowView dataRowView = (DataRowView)row.DataBoundItem;
                if (dataRowView.Row == browseRow)
                {
                    //Gotcha
                    if (row.Displayed == false)
                    {
                        //Updates first displayed
                        dataGridViewBase1.FirstDisplayedScrollingRowIndex = row.Index;
                    }
                    row.Selected = true;
                    row.Cells[0].Selected = true;
                    break;
                }
            }
        }

        private TaxDR GetFromCurrentRow()
        {
            DataGridViewRow dataGridViewRow = dataGridViewBase1.CurrentRow;
            // Returns null when there is no current row or it is not bound to a DataRowView.
            if (dataGridViewRow == null)
                return null;

            DataRowView dataRowView = dataGridViewRow.DataBoundItem as DataRowView;
            if (dataRowView == null)
                return null;

            DataRow row = dataRowView.Row;
            if (row == null)
                return null;

            return new TaxDR(row);

        }
        #endregion

        #region Events
        private void TradeTaxBrowse_Load_1(object sender, EventArgs e)
        {
            // Applies the base form's default grid settings before the first load fills the grid.
            base.SetDefaultControlDetails(dataGridViewBase1);
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }
        #endregion

    }
}
