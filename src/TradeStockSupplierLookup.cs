/*
 * Resolves typed text to a Stock Oid, or lets the user browse for one, and holds that Oid as the
 * control's value. On leaving the edit box with a single-word entry, HandleLeaveWhenTextChanged
 * runs up to five searches in a fixed order: exact code, exact alternate code, exact barcode, then
 * code prefix and alternate code prefix. Each search is limited to rows with no ObsoleteDate and
 * LifeCycle at most 2, and the first one that returns exactly one row wins. If none does, or the
 * text is empty or has several words, HandleBrowse opens a non-modal browse form whose accept
 * callback later sets the value from the chosen StockDR.
 */
using System.Data;

namespace Veldazo
{
    public class TradeStockSupplierLookup : LookUp
    {
        public TradeStockSupplierLookup()
        {
            SelectStatementFormat = "SELECT Code+' '+FullDescription as Description FROM Stock WHERE oid = {0}";
            buttonEdit.Enabled = false;
            this.Factory        = ClientApplicationManager.Instance.Factory;
        }

        // Bypass the base classes ValueProperty
        new public void BrowseAcceptCallback(object callbackObject)
        {
            // Reset before the disposal check so the flag never stays raised once the browse
            // returns a choice.
            InHandleBrowse = false;

            // The browse window is non-modal, so this control may have been disposed before the
            // user accepts.
            if (this.IsDisposed) return;

            try
            {
                StockDR stockDR = callbackObject as StockDR;

                if (stockDR != null)
                {
                    this.Value = stockDR.Oid;

                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }

                Focus();
            }
            catch (System.Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }

        public override void HandleLeaveWhenTextChanged()
        {
            string code = textEditCode.Text;

            if (!string.IsNullOrEmpty(code) && HelperString.FieldCount(code, ' ') == 1)
            {
                string codeSql = HelperString.SqlSafe(code);
                CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
                string exec;
                DataSet ds;

                // By code as entered
                exec = string.Format(
                    @"EXEC sp_executesql N'SELECT Oid FROM [Stock] 
					WHERE ObsoleteDate IS NULL AND LifeCycle <= {0} AND Code = @Code', 
					N'@Code nvarchar({1})', @Code = N'{2}'",
                    2, codeSql.Length, codeSql);

                // The escaped code is passed as the @Code argument of sp_executesql, declared as
                // an nvarchar sized to its length; for "AB12" that is nvarchar(4).
                ds = cs.GetDataSetFromSql(exec);

                // A single row is required; no match or an ambiguous match moves on to the next,
                // looser search.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                                    
                    return;
                }

                // By alternate code as entered
                exec = string.Format(
                    @"EXEC sp_executesql N'SELECT Oid FROM [Stock] 
					WHERE ObsoleteDate IS NULL AND LifeCycle <= {0} AND AlternateCode = @Code', 
					N'@Code nvarchar({1})', @Code = N'{2}'",
                    2, codeSql.Length, codeSql);

                ds = cs.GetDataSetFromSql(exec);

                if (ds.Tables[0].Rows.Count == 1)
                {
                    this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    
                    return;
                }

                // By barcode as entered
                exec = string.Format(
                    @"EXEC sp_executesql N'SELECT StockBarcode.* FROM [StockBarcode]
					INNER JOIN Stock ON Stock.Oid = StockBarcode.Stock 
					WHERE Stock.ObsoleteDate IS NULL AND Stock.LifeCycle <= {0}
					AND StockBarcode.Code = @Code',
					N'@Code nvarchar({1})', @Code = N'{2}'",
                    2, codeSql.Length, codeSql);

                // Barcodes are matched in StockBarcode, joined to Stock so the same obsolete and
                // LifeCycle limits apply.
                ds = cs.GetDataSetFromSql(exec);

                if (ds.Tables[0].Rows.Count == 1)
                {
                    // The barcode row carries the Stock Oid in its Stock column, not in Oid.
                    this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Stock"]);
                                    
                    return;
                }

                // By code looking for 'starts with'
                exec = string.Format(
                    @"EXEC sp_executesql N'SELECT Oid FROM [Stock] 
					WHERE ObsoleteDate IS NULL AND LifeCycle <= {0} AND Code LIKE @Code', 
					N'@Code nvarchar({1})', @Code = N'{2}'",
                    2, codeSql.Length + 1, codeSql + '%');

                // The wildcard adds one character, so the declared length grows by one: "AB12" is
                // sent as "AB12%" with nvarchar(5). The exact searches run first, so a code that
                // is also a prefix of other codes still resolves on its own.
                ds = cs.GetDataSetFromSql(exec);

                if (ds.Tables[0].Rows.Count == 1)
                {
                    this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                                    
                    return;
                }

                // By alternate code looking for 'starts with'
                exec = string.Format(
                    @"EXEC sp_executesql N'SELECT Oid FROM [Stock] 
					WHERE ObsoleteDate IS NULL AND LifeCycle <= {0} AND AlternateCode LIKE @Code', 
					N'@Code nvarchar({1})', @Code = N'{2}'",
                    2, codeSql.Length + 1, codeSql + '%');

                ds = cs.GetDataSetFromSql(exec);

                if (ds.Tables[0].Rows.Count == 1)
                {
                    this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    
                    return;
                }
            }

            // Reached when the text is empty, has more than one space-separated field, or every
            // search found zero or several rows.
            HandleBrowse();
        }

        public override void HandleBrowse()
        {
            InHandleBrowse = true;

            TradeStockSupplierBrowse tradeStockSupplierBrowse = new TradeStockSupplierBrowse();

            tradeStockSupplierBrowse.InLookup = true;

            string code = textEditCode.Text;

            if (!string.IsNullOrEmpty(code))
            {
                // Several fields go to the keywords filter and a single field to the code filter,
                // both set before the grid is first loaded.
                if (HelperString.FieldCount(code, ' ') > 1)
                {
                    tradeStockSupplierBrowse.generalTextEdit_Code.Text = "";
                    tradeStockSupplierBrowse.generalTextEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    tradeStockSupplierBrowse.generalTextEdit_Code.Text = textEditCode.Text;
                    tradeStockSupplierBrowse.generalTextEdit_Keywords.Text = "";
                }
            }

            tradeStockSupplierBrowse.AcceptHandler = new Callback(this.BrowseAcceptCallback);
            tradeStockSupplierBrowse.CancelHandler = new Callback(this.BrowseCancelCallback);

            tradeStockSupplierBrowse.MdiParent = this.ParentForm.MdiParent;
            tradeStockSupplierBrowse.Show();
            // Loading runs after Show, and after the filters above have been filled in.
            tradeStockSupplierBrowse.LoadDataSetAndAssignToGrid();
        }

        public override void HandleClear()
        {
            this.Value = 0;
        }
    }
}
