/*
 * Shows the current account's TradeStock rows in a grid, filtered by a code prefix and by
 * space-separated keywords, and opens TradeStockEdit windows to add or change items. Search and
 * Clear rebuild a SQL query and rebind the grid. Accept either hands the highlighted row to
 * AcceptHandler in lookup mode or opens an edit. The Add and Edit windows call back here when they
 * finish, and the callbacks refresh only the affected row by re-selecting it by Oid. The DataTable
 * field holds the bound table that the load, callbacks and delete all share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
    public class TradeStockBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Both services are fetched from the application factory when the form is constructed,
        /// through these field initialisers.
        /// </summary>
        private CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        private TradeDesktopService tService = ClientApplicationManager.Instance.Factory.GetTradeDesktopService();
        private System.ComponentModel.IContainer components;
        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Keywords;
        public UpperCaseEdit upperCaseEdit_Code;
        /// <summary>
        /// The table currently bound to the grid; each search replaces it, and the edit callback
        /// and delete work on it directly.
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

        /// <summary>
        /// Binds the five grid columns by DataPropertyName to the TradeStock columns Code,
        /// Description, UnitDescription, CostPrice and SellingPrice. The two price columns use
        /// "n3", so 12.5 shows as 12.500. Both filter boxes force upper case, and the Load handler
        /// is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradeStockBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label_Code = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(364, 524);
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(470, 524);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(682, 525);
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
            this.Column4,
            this.Column5});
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
            this.Column2.DataPropertyName = "Description";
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
            this.Column4.DataPropertyName = "CostPrice";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n3";
            this.Column4.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column4.HeaderText = "Cost Price";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "SellingPrice";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n3";
            this.Column5.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column5.HeaderText = "Selling Price";
            this.Column5.Name = "Column5";
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(133, 497);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(201, 20);
            this.upperCaseEdit_Keywords.TabIndex = 4;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(6, 497);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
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
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(361, 476);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(421, 21);
            this.label2.TabIndex = 5;
            this.label2.Text = "This screen should only be used to add stock items NOT stocked by your supplier";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TradeStockBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_Code);
            this.Controls.Add(this.dataGridViewBase1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TradeStockBrowse";
            this.Text = "My Stock Browse";
            this.Load += new System.EventHandler(TradeStockBrowse_Load);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label_Code, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public TradeStockBrowse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the shared SELECT prefix; every caller appends its own WHERE. With
        /// CONCAT_NULL_YIELDS_NULL OFF, SQL Server treats NULL as empty in string concatenation, so
        /// Code+' '+Description still matches when Description is NULL.
        /// </summary>
        private string GetBaseSelectSql()
        {
            string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
            sql += " TradeStock.* ";
            sql += " FROM TradeStock ";

            return sql;
        }

        /// <summary>
        /// Filters always start from the current account. For example, code "AB" and keywords "RED
        /// BOLT" give "...ReceivableAccount=n AND Code like 'AB%' AND Code+' '+Description like
        /// '%RED%' AND ... like '%BOLT%'", so every keyword must appear somewhere in the code or
        /// the description.
        /// </summary>
        public void LoadDataSetAndAssignToGrid()
        {
            //Determine filter
            string filterSql = " WHERE TradeStock.ReceivableAccount=" + ClientApplicationManager.Instance.AccountOid;

            //Stock Code
            if ( !(String.IsNullOrEmpty(upperCaseEdit_Code.Text)) )
            {
                string code = HelperString.SqlSafe(upperCaseEdit_Code.Text);

                filterSql += " AND TradeStock.Code like '" + code + "%'";
            }

            //Stock Description
            if (!(String.IsNullOrEmpty(upperCaseEdit_Keywords.Text)))
            {
                string description = upperCaseEdit_Keywords.Text;

                for (int i = 0; i < HelperString.FieldCount(description, ' '); i++)
                {
                    // Each keyword is taken as a space-delimited field and passed through SqlSafe
                    // before it goes inside the quoted literal.
                    string keyword = HelperString.SqlSafe(HelperString.Field(description, i, ' '));

                    filterSql += " AND TradeStock.Code+' ' + TradeStock.Description like '%" + keyword + "%' ";
                }
            }

            //Execute Select query
            string sql = GetBaseSelectSql();

            sql += filterSql;

            sql += " ORDER BY TradeStock.Code ";

            DataSet ds = cService.GetDataSetFromSql(sql);
            setNonDBFieldsInDataSet(ds);

            DataTable = ds.Tables[0];
            dataGridViewBase1.DataSource = DataTable;
            base.StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;
            // With no matches, focus returns to the code box so the user can change the filter.
            if (DataTable.Rows.Count > 0)
            {
                dataGridViewBase1.Focus();
            }
            else
            {
                upperCaseEdit_Code.Focus();
            }
        }

        /// <summary>
        /// In lookup mode, wraps the highlighted row and passes it to AcceptHandler, returning true
        /// on success. Any exception goes to the status strip and returns false. Outside lookup
        /// mode, Accept opens the edit form instead and returns false.
        /// </summary>
        public override Boolean HandleAccept()
        {
            if (InLookup)
            {
                try
                {
                    if (this.AcceptHandler != null)
                    {
                        DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        TradeStockDR dr = new TradeStockDR(row);

                        AcceptHandler(dr);
                    }
                }
                catch (Exception ex)
                {
                    StatusStripText = ex.Message;
                    return (false);
                }

                return (true);
            }
            else
            {
                HandleEdit();
                return (false);
            }
        }

        /// <summary>
        /// Blanks both filters and searches again, so the grid shows all stock for the account.
        /// </summary>
        public override void HandleClear()
        {
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";

            HandleSearch();
        }

        public override void HandleSearch()
        {
            LoadDataSetAndAssignToGrid();

            dataGridViewBase1.Focus();
        }

        /// <summary>
        /// Re-reads one item by Oid and copies its columns into the existing grid row. If the query
        /// does not return exactly one row, the grid row keeps its old values. Either way, the row
        /// is scrolled into view.
        /// </summary>
        private void UpdateRowFromSelectQuery( Int32 oid, DataRow browseRow)
        {
            string sql = GetBaseSelectSql();

            sql += " WHERE TradeStock.Oid=" + oid + " ";

            DataSet ds = cService.GetDataSetFromSql(sql);
            setNonDBFieldsInDataSet(ds);

            if (ds.Tables[0].Rows.Count == 1)
            {
                DataRow selectRow = ds.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(selectRow, browseRow);
            }

            DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
        }

        /// <summary>
        /// Returns the first table without changing it; none of the shown callers use the return
        /// value.
        /// </summary>
        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            DataTable tbl = ds.Tables[0];

            return (tbl);
        }

        /// <summary>
        /// Called by the Add edit form. It does nothing if this form is already disposed or the
        /// result is not a DataSet. If the grid has never been bound, it binds a fresh table
        /// holding only the new item. Otherwise it appends a blank row, sets its Oid and fills it
        /// by re-selecting.
        /// </summary>
        private void AddCompleteCallback(Object callBackObject)
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                DataSet ds = callBackObject as DataSet;

                if (ds == null)
                {
                    return;
                }

                TradeStockDR tradeStockDr = new TradeStockDR(ds.Tables[0].Rows[0]);

                // empty grid?
                DataTable dataTable = dataGridViewBase1.DataSource as DataTable;

                if (dataTable == null)
                {
                    string sql = GetBaseSelectSql();
                    sql += " WHERE TradeStock.Oid = " + tradeStockDr.Oid;

                    DataSet dataSet = cService.GetDataSetFromSql(sql);
                    setNonDBFieldsInDataSet(dataSet);
                    DataTable = dataSet.Tables[0];
                    dataGridViewBase1.DataSource = dataSet.Tables[0];
                }
                else
                {
                    DataRow row = dataTable.NewRow();
                    // The row is added to the table before it is filled, so that the later scroll
                    // call can find it in the grid.
                    dataTable.Rows.Add(row);

                    row["Oid"] = tradeStockDr.Oid;
                    UpdateRowFromSelectQuery(tradeStockDr.Oid, row);
                }
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// The permission check runs first; if it or any later step throws, the message goes to the
        /// status strip and no edit form opens.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                //Check user has permission and service supports crud operations
                DataTable crudDt = tService.GetTradeStockNewCrudTable();
                SecurityCrudDR.CheckCreatePermitted(crudDt);

                //Make a new tbl for the edit form's dataset.
                DataTable newTbl = new DataTable("TradeStock");
                // Builds an empty table with the TradeStock column definitions, so the edit form
                // gets the same schema as a loaded item.
                VeldazoDR.AddColumnsToTable(newTbl, TradeStockDR.DBColumnDefinitions);

                //Put a new row in the tbl with default values. This new row is the active row for the edit form.
                DataRow newRow = newTbl.NewRow();
                TradeStockDR dr = new TradeStockDR(newRow);
                dr.ReceivableAccount = ClientApplicationManager.Instance.AccountOid;
                dr.Code = "NEW";
                dr.Description = "New Stock Description";
                newTbl.Rows.Add(newRow); //Add the row to the table.

                // The edit window is non-modal and shares this form's MDI parent; the result
                // arrives later through AddCompleteCallback.
                TradeStockEdit edit = new TradeStockEdit();
                edit.MdiParent = this.MdiParent;
                edit.DataSet = new DataSet();
                edit.DataSet.Tables.Add(newTbl);
                edit.AcceptHandler = this.AddCompleteCallback;
                edit.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Reads the Oid from the first edited row, scans the bound table for a row with that Oid
        /// and refreshes the first match. If no row matches, the grid is left as it is.
        /// </summary>
        private void EditCompleteCallback(Object callbackObject)
        {
            if (IsDisposed)
            {
                return;
            }

            try
            {
                //Get data from callback object
                DataSet editedDs = callbackObject as DataSet;

                //Determine oid
                if (editedDs != null && editedDs.Tables[0].Rows.Count > 0)
                {
                    // The cast needs the Oid column to hold an Int32; any other type throws, and
                    // the catch below reports it.
                    Int32 tradeStockOid = (Int32)editedDs.Tables[0].Rows[0]["Oid"];

                    //Find dr with oid in browse form dataset
                    foreach (DataRow row in DataTable.Rows)
                    {
                        TradeStockDR dr = new TradeStockDR(row);

                        if (dr.Oid == tradeStockOid)
                        {
                            UpdateRowFromSelectQuery(tradeStockOid, row);
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Loads a fresh dataset for the highlighted item from the service, not from the grid row,
        /// then opens a non-modal edit window that reports back through EditCompleteCallback.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                TradeStockDR dr = new TradeStockDR(row);

                Int32 oid = dr.Oid;

                //Get data set
                DataSet ds = tService.GetTradeStockDataSet(true, oid);

                //Show edit form.
                TradeStockEdit f = new TradeStockEdit();
                f.MdiParent = this.MdiParent;
                f.DataSet = ds;
                f.AcceptHandler = EditCompleteCallback;
                f.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        public override void HandleDelete()
        {
            try
            {
                DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                TradeStockDR dr = new TradeStockDR(row);

                Int32 oid = dr.Oid;

                // The server delete runs first; the local row is removed only if it returns
                // without an exception, which keeps the grid in step with the database.
                tService.DeleteTradeStock(oid);

                DataTable.Rows.Remove(dr.Row);
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Applies the grid defaults once the form loads.
        /// </summary>
        private void TradeStockBrowse_Load(object sender, EventArgs e)
        {
            dataGridViewBase1.SetDefaultsForADataGridView();

            SetDefaultControlDetails(dataGridViewBase1);
        }
    }
}
