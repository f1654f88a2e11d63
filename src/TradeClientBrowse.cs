/*
 * Lists the current account's trade clients in a grid and opens edit windows to add, change or
 * delete them. The Load, Search and Clear handlers all run the same query, filtered by the Active
 * switch, a code prefix and keywords. Add and Edit open non-modal TradeClientEdit windows. Their
 * AcceptHandler callbacks patch the grid's table in place by re-reading one row by Oid, instead of
 * reloading the whole list. In lookup mode, Accept passes the highlighted row to the caller rather
 * than opening an edit window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    public class TradeClientBrowse : BaseBrowseForm
    {
        #region Class Level Variables

        /// <summary>
        /// Holds designer-created components; Dispose releases them only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DataGridViewBase dataGridViewBase1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private Label label_Code;
        private Label label1;

        public UpperCaseEdit upperCaseEdit_Code;
        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        /// <summary>
        /// Holds the table from the last loadDataSetAndAssignToGrid call. EditCompleteCallback and
        /// HandleDelete work on it, so it stays null until the form has loaded.
        /// </summary>
        private System.Data.DataTable DataTable;
        private CommonService cService
            = ClientApplicationManager.Instance.Factory.GetCommonService();
        private TradeDesktopService tService
            = ClientApplicationManager.Instance.Factory.GetTradeDesktopService();

        #endregion

        #region Constuctors and destructors

        public TradeClientBrowse()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Each column's DataPropertyName must match a column returned by GetBaseSelectSql, because
        /// the grid binds to the query's DataTable by those names. switchEdit_Active starts
        /// checked, so the first load shows only active clients.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradeClientBrowse));
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_Code = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(307, 423);
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(417, 423);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(637, 423);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(527, 423);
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
            this.Column6,
            this.Column7});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(740, 373);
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
            this.Column2.DataPropertyName = "Name";
            this.Column2.FillWeight = 200F;
            this.Column2.HeaderText = "Name";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "WorkPhone";
            this.Column3.HeaderText = "Work Phone";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "MobilePhone";
            this.Column4.HeaderText = "Mobile Phone";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "HomePhone";
            this.Column5.HeaderText = "Home Phone";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "EmailAddress";
            this.Column6.FillWeight = 200F;
            this.Column6.HeaderText = "Email Address";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "InternalNotes";
            this.Column7.FillWeight = 200F;
            this.Column7.HeaderText = "Internal Notes";
            this.Column7.Name = "Column7";
            // 
            // label_Code
            // 
            this.label_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Code.Location = new System.Drawing.Point(12, 376);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(100, 21);
            this.label_Code.TabIndex = 1;
            this.label_Code.Text = "Code";
            this.label_Code.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(139, 376);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(201, 21);
            this.label1.TabIndex = 3;
            this.label1.Text = "Keywords";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 397);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(373, 397);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
            this.switchEdit_Active.TabIndex = 5;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(139, 397);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(201, 20);
            this.upperCaseEdit_Keywords.TabIndex = 4;
            // 
            // TradeClientBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 471);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_Code);
            this.Controls.Add(this.dataGridViewBase1);
            this.Name = "TradeClientBrowse";
            this.Text = "My Client Browse";
            this.Load += new System.EventHandler(this.TradeClientBrowse_Load);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.label_Code, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Form Events

        /// <summary>
        /// Grid defaults are applied before the first query so that the bound columns pick up the
        /// base-form settings. Because the Active switch starts checked, the form opens on active
        /// clients without a search click.
        /// </summary>
        private void TradeClientBrowse_Load(object sender, EventArgs e)
        {
            this.dataGridViewBase1.SetDefaultsForADataGridView();
            this.SetDefaultControlDetails(this.dataGridViewBase1);
            this.loadDataSetAndAssignToGrid();
        }

        #endregion

        #region Loading and Displaying Data
    
        /// <summary>
        /// SET CONCAT_NULL_YIELDS_NULL OFF makes SQL Server treat NULL as an empty string in the +
        /// concatenation used by the keyword filter. Without it, a client with any NULL address or
        /// phone would give a NULL string and never match LIKE. Callers append their own WHERE and
        /// ORDER BY clauses.
        /// </summary>
        private string GetBaseSelectSql()
        {
            string sql 
                = @"SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
            sql += " TradeClient.* ";
            sql += " FROM TradeClient ";
            return sql;
        }

        private void loadDataSetAndAssignToGrid()
        {
            // Every query is limited to the current account. For example, with code AB, keywords
            // SMITH ROAD and Active checked, the clause becomes ReceivableAccount=n AND Active=1
            // AND Code like 'AB%' AND (fields) like '%SMITH%' AND (fields) like '%ROAD%'.
            string whereClause = " WHERE TradeClient.ReceivableAccount=" + ClientApplicationManager.Instance.AccountOid;

            if (this.switchEdit_Active.Checked)
            {
                whereClause += " AND TradeClient.Active = 1";
            }

            if (!string.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
            {
                string tempString = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                whereClause += " AND TradeClient.Code like '" + tempString + "%'";
            }
        
            if (!string.IsNullOrEmpty(this.upperCaseEdit_Keywords.Text))
            {
                string keyString = this.upperCaseEdit_Keywords.Text;
                // Each space-separated keyword adds its own AND condition. A client therefore
                // matches only when every word appears somewhere across the joined fields, in any
                // order and any field.
                for (int i = 0; i < HelperString.FieldCount(keyString, ' '); i++)
                {
                    string d = HelperString.SqlSafe(HelperString.Field(keyString, i, ' '));
                    whereClause += " AND TradeClient.Code + ' ' + TradeClient.Name + ' ' + ";
                    whereClause += " TradeClient.PostalAddress + ' ' + TradeClient.ActualAddress + ' ' + TradeClient.WorkPhone + ' ' + ";
                    whereClause += " TradeClient.HomePhone + ' ' + TradeClient.MobilePhone + ' ' + TradeClient.EmailAddress like '%" + d + "%' ";
                }
            }

            string sql = this.GetBaseSelectSql();
            sql += whereClause;
            sql += " ORDER BY TradeClient.Code ";
            
            // Only the first table of the returned DataSet is used, both here and in the other
            // callers.
            DataSet ds = cService.GetDataSetFromSql(sql);
            this.setNonDBFieldsInDataSet(ds);
   
            this.DataTable = ds.Tables[0];
            this.dataGridViewBase1.DataSource = this.DataTable;

            this.StatusStripText = "Count: " + this.dataGridViewBase1.Rows.Count;
        
            // Focus goes to the grid when there are rows, so Accept or Edit acts on a row. With no
            // results it returns to the code box so the user can retype.
            if (this.DataTable.Rows.Count > 0)
            {
                this.dataGridViewBase1.Focus();
            }
            else
            {
                this.upperCaseEdit_Code.Focus();   
            }
        }

        #endregion

        #region Navigation Handlers

        /// <summary>
        /// In lookup mode, the highlighted row is wrapped in a TradeClientDR and handed to
        /// AcceptHandler, and the method returns true even when no handler is set. An exception
        /// shows its message in the status strip and returns false. Outside lookup, Accept opens
        /// the edit window and returns false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (this.InLookup)
            {
                try
                {
                    if (this.AcceptHandler != null)
                    {
                        DataRow row 
                            = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
                    
                        TradeClientDR data = new TradeClientDR(row);
                        this.AcceptHandler(data);
                    }
                }
                catch (Exception ex)
                {
                    this.StatusStripText = ex.Message;
                    return false;
                }
            
                return true;
            }

            this.HandleEdit();
            return false;
        }

        public override void HandleClear()
        {
            // Restores the designer defaults (Active on, both text filters empty) and then re-runs
            // the query through HandleSearch.
            this.switchEdit_Active.Checked = true;
            this.upperCaseEdit_Code.Text = "";
            this.upperCaseEdit_Keywords.Text = "";   
            this.HandleSearch();
        }

        public override void HandleSearch()
        {
            this.loadDataSetAndAssignToGrid();
            this.dataGridViewBase1.Focus();
        }
        
        #endregion

        #region Data Access outside of Update DataSet
        /// <summary>
        /// Retrieves row and then copies essential columns into browseRow.
        /// This method is used for a single row update when the affected row is known.
        /// </summary>
        /// <param name="oid"></param>
        /// <param name="browseRow"></param>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            // Filters by Oid alone, without the account or Active conditions. A refreshed row is
            // therefore copied back even if it no longer matches the current filters.
            string sql = this.GetBaseSelectSql();
            sql 
                += " WHERE TradeClient.Oid=" + oid + " ";

            DataSet ds = cService.GetDataSetFromSql(sql);
            this.setNonDBFieldsInDataSet(ds);
            // When no row comes back, browseRow keeps its old values but is still made visible
            // below.
            if (ds.Tables[0].Rows.Count == 1)
            {
                DataRow updatedRow = ds.Tables[0].Rows[0];

                // This is if a manual row copy is required
                VeldazoDR.CopyFromOneRowToAnotherRow(updatedRow, browseRow);
            }
            // There is a remote possibility (actually almost impossible but catered for anyway) 
            // that the row itself was deleted. But this should be caught by pessimistic concurrency checking
            // if it occurs and so it is ignored.
            // The new data should copy automatically into the datagridview but we need to set the row visible.
            DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
        }

        /// <summary>
        /// Set non puserinterface data fields in dataset (after it has been created from query).
        /// There may be no fields here so this is just empty code.
        /// </summary>
        /// <param name="ds"></param>
        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            // Returns the first table unchanged; every caller ignores the result.
            DataTable table = ds.Tables[0];
            return table;
        }
        #endregion

        #region Add Update Delete Handlers
        /// <summary>
        /// This call back method is invoked by the Edit screen if the user clicks OK. 
        /// It is where the row is added to or updated in the dataset backing the DataGridView. 
        /// </summary>
        /// <param name="callBackObject">
        /// This object is an object representing the new or updated BDR. It could be a DataSet or
        /// a BDR called RentSet or whatever is appropriate.
        /// </param>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The edit window can outlive this form. If the browse form has closed, the
                // callback returns before touching the grid.
                if (IsDisposed)
                {
                    return;
                }

                // Callback objects that are not a DataSet are ignored.
                DataSet ds = callBackObject as DataSet;

                if (ds != null)
                {
                    TradeClientDR data = new TradeClientDR(ds.Tables[0].Rows[0]);
                    DataTable table = this.dataGridViewBase1.DataSource as DataTable;
                
                    // When the grid is not bound to a DataTable, it is rebound to a one-row table
                    // holding only the new client.
                    if (table == null)
                    {
                        // Do this if refresh rows from DataGridView directly added to not possible
                        string sql = this.GetBaseSelectSql();
                        sql += " WHERE TradeClient.Oid = " + data.Oid;

                        DataSet tempDataSet = cService.GetDataSetFromSql(sql);
                        this.setNonDBFieldsInDataSet(tempDataSet) ;

                        this.dataGridViewBase1.DataSource = tempDataSet.Tables[0];
                    }
                    else
                    {
                        // Do this if refresh rows from DataGridView is possible
                        DataRow row = table.NewRow();
                        // The row is added to the bound table first. Only its Oid is set here;
                        // UpdateRowFromSelectQuery then copies in the saved values from the
                        // database.
                        table.Rows.Add(row);
                        row["Oid"] = data.Oid;
                        this.UpdateRowFromSelectQuery(data.Oid, row);
                    }
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        public override void HandleAdd()
        {
            try
            {
                DataTable crudTable = tService.GetTradeClientNewCrudTable();
                // The create-permission check runs before anything is built. If it throws, the
                // message goes to the status strip and no edit window opens.
                SecurityCrudDR.CheckCreatePermitted(crudTable);
                DataTable table = new DataTable("TradeClient");
                // The new row is built from TradeClientDR's column definitions and exists only in
                // memory. Its real Oid comes back in the DataSet passed to AddCompleteCallback.
                VeldazoDR.AddColumnsToTable(table, TradeClientDR.DBColumnDefinitions) ;
                DataRow row = table.NewRow();
                TradeClientDR data = new TradeClientDR(row);
                // New clients are tied to the current account so they pass the browse filter,
                // which always limits to ReceivableAccount.
                data.ReceivableAccount = ClientApplicationManager.Instance.AccountOid;
                data.Active = true;
                // These placeholder values are what the edit window shows until the user changes
                // them.
                data.Code = "NEW";
                data.Name = "New";
                table.Rows.Add(row);

                TradeClientEdit newEdit = new TradeClientEdit();
                newEdit.MdiParent = this.MdiParent;
                newEdit.DataSet = new DataSet();
                newEdit.DataSet.Tables.Add(table);
                newEdit.AcceptHandler = this.AddCompleteCallback;
                // Show is non-modal, so this method returns at once and the grid is updated later
                // through AddCompleteCallback.
                newEdit.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// This callback method is called by the edit screen if the user clicks OK. It allows
        /// The DataGridView underlying DataSet to be updated for changes that could not be
        /// propagated back to the DataGridView.
        /// </summary>
        /// <param name="callbackObject"></param>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }

            try
            {
                DataSet ds = callbackObject as DataSet;
                if (ds != null)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Oid must be stored as an int, or this cast throws and the message goes
                        // to the status strip. The scan stops at the first match; if the edited
                        // client is not in the current table, nothing is changed.
                        int oid = (int) ds.Tables[0].Rows[0]["Oid"];
                        foreach (DataRow row in this.DataTable.Rows)
                        {
                            TradeClientDR data = new TradeClientDR(row);
                            if (data.Oid == oid)
                            {
                                this.UpdateRowFromSelectQuery(oid, row);
                                break;
                            }
                        
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        public override void HandleEdit()
        {
            try
            {
                DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                TradeClientDR data = new TradeClientDR(row);

                int tradeClientOid = data.Oid;
                // The edit window gets a fresh DataSet from the service rather than the grid row.
                // On OK, EditCompleteCallback re-reads that row into the grid.
                DataSet tradeClientDS = tService.GetTradeClientDataSet(true, tradeClientOid);

                TradeClientEdit newEdit = new TradeClientEdit();
                newEdit.MdiParent = this.MdiParent;
                newEdit.DataSet = tradeClientDS;
                newEdit.AcceptHandler = this.EditCompleteCallback;
                newEdit.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        public override void HandleDelete()
        {
            try
            {
                DataRow selectedRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                TradeClientDR data = new TradeClientDR(selectedRow);
                int oid = data.Oid;
                // The client is deleted through the service before the local row is removed. If
                // the service call throws, the row stays in the grid and the message is shown.
                tService.DeleteTradeClient(oid);
                DataTable.Rows.Remove(data.Row);
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
        #endregion
    }
}
