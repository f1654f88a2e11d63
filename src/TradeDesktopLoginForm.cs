/*
 * Gathers login details from the form's edit controls for the rest of the program. When the user
 * accepts, HandleAccept sets the dialog result to OK and copies each control's value into the
 * public fields, so callers should read those fields only after an OK result. The leave handlers
 * for user ID, password and site show a status message and put focus back when that field is
 * empty.
 */
using System;
using System.Windows.Forms;


namespace Veldazo
{
    public partial class TradeDesktopLoginForm : BaseForm
    {
        /// <summary>
        /// Only HandleAccept fills these fields; until then the strings are empty and RememberMe is
        /// false.
        /// </summary>
        public string DatabaseName = "";
        public string UserCode = "";
        public string Password = "";
        public string WebServiceHostName = "";
        public string ProxyUserID = "";
        public string ProxyPassword = "";
        public bool RememberMe;

        public TradeDesktopLoginForm()
        {
            InitializeComponent();
        }

        public override bool HandleAccept()
        {
            this.DialogResult = DialogResult.OK;

            this.DatabaseName = generalTextEdit_Database.Text;
            this.UserCode = generalTextEdit_UserID.Text;
            this.Password = passwordEdit_UserPassword.Text;
            this.WebServiceHostName = generalTextEdit_Site.Text;
            this.ProxyUserID = generalTextEdit_ProxyUserID.Text;
            this.ProxyPassword = passwordEdit__ProxyPassword.Text;
            this.RememberMe = switchEdit_RememberMe.Checked;
            return true;
        }

        public override bool HandleCancel()
        {
            // Cancel leaves the public fields untouched, so they keep their empty defaults or any
            // earlier accepted values.
            this.DialogResult = DialogResult.Cancel;
            return true;
        }

        private void LoginTradeDesktopForm_Load( object sender, EventArgs e )
        {
        }

        private void generalTextEdit_UserID_Leave( object sender, EventArgs e )
        {
            if ( string.IsNullOrEmpty( generalTextEdit_UserID.Text ) )
            {
                StatusStripText = "You must enter a User ID";
                generalTextEdit_UserID.Focus();
            }
        }

        private void passwordEdit_UserPassword_Leave( object sender, EventArgs e )
        {
            // The emptiness test runs on the value HelperSecurity.Decrypt returns for the field's
            // text, not on the raw text.
            if ( string.IsNullOrEmpty( HelperSecurity.Decrypt( passwordEdit_UserPassword.Text ) ) )
            {
                StatusStripText = "You must enter a Password";
                passwordEdit_UserPassword.Focus();
            }
        }

         private void generalTextEdit_Site_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(generalTextEdit_Site.Text))
            {
                StatusStripText = "You must enter a Web Site";
                generalTextEdit_Site.Focus();
            }
        }
    }
}
