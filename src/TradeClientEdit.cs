/*
 * Binds the "TradeClient" table of a caller-supplied DataSet, which must be assigned before Load,
 * and on accept saves the whole DataSet through the trade desktop service via the base form's save
 * helper.
 */
using System;

namespace Veldazo
{
    /// <summary>
    /// Edits one of the trade customer's own clients and saves it through the site.
    /// </summary>
    public partial class TradeClientEdit : BaseEditForm
    {
        private TradeDesktopService tService;

        public System.Data.DataSet DataSet;

        public TradeClientEdit()
        {
            InitializeComponent();
        }

        private void TradeClientEdit_Load(object sender, EventArgs e)
        {
            bindingSource1.DataSource = DataSet.Tables["TradeClient"];

            tService = ClientApplicationManager.Instance.Factory.GetTradeDesktopService();
        }

        public override bool HandleAccept()
        {
            // Commits any in-progress control edit to the row, so the save includes it.
            bindingSource1.EndEdit();

            return SaveAndCallAcceptHandler(() => tService.SetTradeClientDataSet(DataSet));
        }

        public override bool HandleCancel()
        {
            // Committing first lets ConfirmCancel see the latest edit.
            bindingSource1.EndEdit();

            return ConfirmCancel(DataSet);
        }
    }
}
