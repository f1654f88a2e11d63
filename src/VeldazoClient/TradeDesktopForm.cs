using System;
using System.Windows.Forms;
using Veldazo;
using Veldazo.Report;

namespace VeldazoClient
{
    /// <summary>
    /// The main window: each menu item opens its screen inside it.
    /// </summary>
    public partial class TradeDesktopForm : Form
    {
        public TradeDesktopForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form is built inside the try. A failing constructor or a service error during data
        /// loading is then displayed instead of escaping the menu click. Every click opens a new
        /// instance.
        /// </summary>
        private void ShowChild(Func<Form> createForm)
        {
            try
            {
                Form form = createForm();
                // MdiParent must be set before Show so the child opens inside this MDI container.
                form.MdiParent = this;
                form.Show();
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }
        }

        private void toolStripMenuItem_MyStock_Click(object sender, EventArgs e)
        {
            ShowChild(() => new TradeStockBrowse());
        }

        private void toolStripMenuItem_MyClients_Click(object sender, EventArgs e)
        {
            ShowChild(() => new TradeClientBrowse());
        }

        private void toolStripMenuItem_Tax_Click(object sender, EventArgs e)
        {
            ShowChild(() => new TradeTaxBrowse());
        }

        private void toolStripMenuItem_Prices_Click(object sender, EventArgs e)
        {
            ShowChild(() => new PriceForm());
        }

        private void toolStripMenuItem_AssignPackingSlipLines_Click(object sender, EventArgs e)
        {
            ShowChild(() => new AssignPackingSlipLineForm());
        }

        private void toolStripMenuItem_MyAccount_Click(object sender, EventArgs e)
        {
            ShowChild(() =>
            {
                TradeReceivableAccountEdit accountEdit = new TradeReceivableAccountEdit();
                ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();

                // The account data is loaded before the form is returned. If the service fails,
                // ShowChild catches the error and no empty form is shown.
                accountEdit.DataSet = rService.GetReceivableAccountDataSet(false, ClientApplicationManager.Instance.AccountOid, false, false);
                return accountEdit;
            });
        }

        private void toolStripMenuItem_TrialBalance_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is disposed after use. The report runs only when the user accepts a
                // date.
                using (MonthEndingForm monthEndingForm = new MonthEndingForm())
                {
                    if (monthEndingForm.ShowDialog(this) == DialogResult.OK)
                    {
                        TradeTrialBalanceReport report = new TradeTrialBalanceReport();
                        report.Init(ClientApplicationManager.Instance.AccountOid, monthEndingForm.MonthEnding);
                        report.ShowPreview();
                    }
                }
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }
        }

        private void toolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
