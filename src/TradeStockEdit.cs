/*
 * Binds the TradeStock table of the caller's DataSet to the designer's fields. Accept commits
 * pending edits and saves the DataSet through the trade desktop service, and cancel asks
 * ConfirmCancel.
 */
using System;

namespace Veldazo
{
    /// <summary>
    /// Edits one of the trade customer's own stock items and saves it through the site.
    /// </summary>
    public partial class TradeStockEdit : BaseEditForm
    {
        private TradeDesktopService tService;

        /// <summary>
        /// Set by the caller before the form loads.
        /// </summary>
        public System.Data.DataSet DataSet;

        public TradeStockEdit()
        {
            InitializeComponent();
        }

        private void TradeStockEdit_Load(object sender, EventArgs e)
        {
            bindingSource1.DataSource = DataSet.Tables["TradeStock"];

            tService = ClientApplicationManager.Instance.Factory.GetTradeDesktopService();
        }

        public override bool HandleAccept()
        {
            // Commits the field being typed in so the save includes it.
            bindingSource1.EndEdit();

            return SaveAndCallAcceptHandler(() => tService.SetTradeStockDataSet(DataSet));
        }

        public override bool HandleCancel()
        {
            bindingSource1.EndEdit();

            return ConfirmCancel(DataSet);
        }
    }
}
