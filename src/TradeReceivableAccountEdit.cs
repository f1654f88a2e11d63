/*
 * Edits the account row of a caller-supplied DataSet through bindingSource1, saves it through the
 * receivable service, and offers login-detail reset and password change. The caller must assign
 * DataSet before the form loads, because Load binds to its "ReceivableAccount" table and fetches
 * the service that HandleAccept uses. HandleCancel reuses HandleAccept when the user chooses to
 * save. The password change checks its three fields in order, sends the change through the trade
 * desktop service, then deletes the remembered login details.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Veldazo;
using Veldazo.Utilities;

namespace Veldazo
{
    public partial class TradeReceivableAccountEdit : BaseEditForm
    {
        /// <summary>
        /// Assigned only in Load, so HandleAccept relies on Load having run first.
        /// </summary>
        private ReceivableService rService;

        public System.Data.DataSet DataSet;
        /// <summary>
        /// Counts Reset Password clicks for the life of this form and is never reset, so every
        /// click after the third skips validation and only deletes remembered details.
        /// </summary>
        public int times = 0;

        public TradeReceivableAccountEdit()
        {
            InitializeComponent();

            // Skips the role check when the form is opened in the designer.
            if (this.DesignMode == false)
            { 
                ClientApplicationManager.Instance.CheckUserContainsTradeDesktopAccountRole();
            }
        }

        private void TradeReceivableAccountEdit_Load_1(object sender, EventArgs e)
        {
            bindingSource1.DataSource = DataSet.Tables["ReceivableAccount"];

            rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
        }

        public override bool HandleAccept()
        {
            // Commits values still pending in bound controls to the DataRow, so the service and
            // the change check see the latest edits.
            bindingSource1.EndEdit();

            try
            {
                // The returned set is passed to AcceptHandler and does not replace DataSet. On any
                // exception, the message goes to the status strip and false is returned, so the
                // form stays open.
                DataSet returnSet = rService.SetReceivableAccountDataSet(false, DataSet);

                if (AcceptHandler != null)
                {
                    AcceptHandler(returnSet);
                }

                return true;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }

            return false;
        }

        public override bool HandleCancel()
        {
            bindingSource1.EndEdit();

            // An empty change string skips the prompt and falls through to return true.
            string changeString = HelperDataSet.GetMemberChangedDetails(DataSet);

            if (!string.IsNullOrEmpty(changeString))
            {
                string message = changeString + "\r\n\r\nSave Changes?";

                // Yes closes only if the save succeeds. Cancel keeps the form open. No passes the
                // unsaved DataSet to CancelHandler and closes.
                DialogResult dr = MessageBox.Show(message, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                if (dr == DialogResult.Yes)
                {
                    if (this.HandleAccept())
                    {
                        return true;
                    }

                    return false;
                }

                if (dr == DialogResult.Cancel)
                {
                    return false;
                }

                if (dr == DialogResult.No)
                {
                    if (CancelHandler != null)
                    {
                        CancelHandler(DataSet);
                    }

                    return true;
                }
            }

            return true;
        }

        private void button_ResetLoginDetails_Click(object sender, EventArgs e)
        {
            try
            {
                Program.DeleteRememberMeDetails();

                this.StatusStripText = "User details have been deleted. The next login will require access credentials to be entered";
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void button_ResetPassword_Click(object sender, EventArgs e)
        {
            bindingSource1.EndEdit();

            // Incremented before validation, so failed attempts count toward the limit of three.
            times++;

            if (times > 3)
            {
                Program.DeleteRememberMeDetails();

                this.StatusStripText = "The next login will require new access credentials to be entered. Contact your Wholesaler to arrange this.";

                return;
            }

            try
            {
                ClientApplicationManager.Instance.CheckUserContainsTradeDesktopAccountRole();

                if (string.IsNullOrEmpty(HelperSecurity.Decrypt(this.passwordEdit_Current.Text)))
                {
                    this.passwordEdit_Current.Focus();

                    throw new Exception("You must enter your Current Password");
                }

                // Compares the raw field text with the stored password. The earlier Decrypt result
                // is used only for the emptiness test.
                if (ClientApplicationManager.Instance.UserPassword != this.passwordEdit_Current.Text)
                {
                    throw new Exception("Invalid Current Password");
                }

                if (string.IsNullOrEmpty(HelperSecurity.Decrypt(this.passwordEdit_New.Text)))
                {
                    this.passwordEdit_New.Focus();

                    throw new Exception("You must enter your New Password");
                }

                if (string.IsNullOrEmpty(HelperSecurity.Decrypt(this.passwordEdit_New2.Text)))
                {
                    this.passwordEdit_New2.Focus();

                    throw new Exception("You must enter your New Password again for checking");
                }

                if (this.passwordEdit_New.Text != this.passwordEdit_New2.Text)
                {
                    // Clears both new fields so they are re-entered together.
                    this.passwordEdit_New.Text = string.Empty;
                    this.passwordEdit_New2.Text = string.Empty;

                    this.passwordEdit_New.Focus();

                    throw new Exception("Your New Passwords were not an exact match. Please Re-enter both");
                }

                TradeDesktopService tService = ClientApplicationManager.Instance.Factory.GetTradeDesktopService();

                // Passes the stored current password, which the check above has matched against
                // the typed one.
                tService.TradeSetDetails(ClientApplicationManager.Instance.UserOid, ClientApplicationManager.Instance.AccountOid, ClientApplicationManager.Instance.UserPassword, this.passwordEdit_New.Text);

                Program.DeleteRememberMeDetails();

                this.StatusStripText = "User details have been changed. The next login will require access credentials to be entered";
            }
            catch (System.Exception ex)
            {
                // Every validation failure thrown above ends here and only sets the status text.
                this.StatusStripText = ex.Message;
            }
        }
    }
}
