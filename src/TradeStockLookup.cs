/*
 * Lets a user pick a trade stock record by typing its code or through a browse window, and holds
 * the chosen record's Oid as the control's value. Leaving the edit box after the text changed
 * tries an exact single-word code match within the current account, and falls back to
 * HandleBrowse. HandleBrowse opens a non-modal browse form, and that form's accept callback sets
 * the value later. InHandleBrowse is raised when the browse opens and lowered when a selection
 * comes back.
 */
using System.Data;

namespace Veldazo
{
	public class TradeStockLookup : LookUp
	{
        public TradeStockLookup()
        {
            SelectStatementFormat = "SELECT Code+' '+Description as Description FROM TradeStock WHERE oid = {0}";
            buttonEdit.Enabled = false;
            this.Factory        = ClientApplicationManager.Instance.Factory;
        }

        // Bypass the base classes ValueProperty
		new public void BrowseAcceptCallback(object callbackObject)
		{
			// Cleared first so the flag drops even when the control has since been disposed or the
			// code below throws.
			InHandleBrowse = false;

			// The browse form is shown without blocking, so this lookup may already be disposed by
			// the time the user accepts.
			if (this.IsDisposed) return;

			try
			{
				TradeStockDR tradeStockDR = callbackObject as TradeStockDR;

				if (tradeStockDR != null)
				{
					this.Value = tradeStockDR.Oid;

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
            string code = this.textEditCode.Text;

            if (!string.IsNullOrEmpty(code) && HelperString.FieldCount(code, ' ') == 1)
            {
                code = HelperString.SqlSafe(code);
                CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();

                // By code as entered
                string sql = "SELECT Oid FROM [TradeStock] WHERE Code = '" + code + "' " + " AND [TradeStock].ReceivableAccount=" + ClientApplicationManager.Instance.AccountOid;
                DataSet ds = cs.GetDataSetFromSql(sql);

                // Only a unique match is taken; zero rows or several rows fall through to the
                // browse window.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    this.Value = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);

                    return;
                }
            }

            HandleBrowse();
        }

		public override void HandleBrowse()
		{
			InHandleBrowse = true;

			TradeStockBrowse tradeStockBrowse = new TradeStockBrowse();

            tradeStockBrowse.InLookup = true;

            string code = this.textEditCode.Text;

            // Text with several space-separated fields fills the keywords filter and a single
            // field fills the code filter; empty text leaves both filters at the browse form's own
            // defaults.
            if (!string.IsNullOrEmpty(code))
            {
                if (HelperString.FieldCount(code, ' ') > 1)
                {
                    tradeStockBrowse.upperCaseEdit_Code.Text = "";
                    tradeStockBrowse.upperCaseEdit_Keywords.Text = this.textEditCode.Text;
                }
                else
                {
                    tradeStockBrowse.upperCaseEdit_Code.Text = this.textEditCode.Text;
                    tradeStockBrowse.upperCaseEdit_Keywords.Text = "";
                }
            }

            tradeStockBrowse.AcceptHandler = new Callback(this.BrowseAcceptCallback);
            tradeStockBrowse.CancelHandler = new Callback(this.BrowseCancelCallback);
            tradeStockBrowse.MdiParent = this.ParentForm.MdiParent;
			tradeStockBrowse.Show();
			tradeStockBrowse.LoadDataSetAndAssignToGrid();
		}

		public override void HandleClear()
		{
			this.Value = 0;
		}
	}
}
