using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
    public class MyAccountTests : IDisposable
    {
        public void Dispose()
        {
            TestSession.CloseAll();
        }

        private static TradeReceivableAccountEdit OpenAccountEdit()
        {
            TradeReceivableAccountEdit accountEdit = new TradeReceivableAccountEdit();
            accountEdit.DataSet = ClientApplicationManager.Instance.Factory.GetReceivableService()
                .GetReceivableAccountDataSet(false, ClientApplicationManager.Instance.AccountOid, false, false);

            return TestSession.Open(accountEdit);
        }

        /// <summary>
        /// Fills the three password fields and presses reset, then returns the status strip text as
        /// the outcome.
        /// </summary>
        private static string ResetPassword(TradeReceivableAccountEdit accountEdit, string current, string newPassword, string again)
        {
            // Each field is filled with encrypted text, as the login form's is.
            TestSession.Field<PasswordEdit>(accountEdit, "passwordEdit_Current").Text = HelperSecurity.Encrypt(current);
            TestSession.Field<PasswordEdit>(accountEdit, "passwordEdit_New").Text = HelperSecurity.Encrypt(newPassword);
            TestSession.Field<PasswordEdit>(accountEdit, "passwordEdit_New2").Text = HelperSecurity.Encrypt(again);
            TestSession.Call(accountEdit, "button_ResetPassword_Click", accountEdit, EventArgs.Empty);

            return accountEdit.StatusStripText;
        }

        [Fact]
        public void AccountDetailsAreSavedThroughTheSite()
        {
            TestSession.LoginAs("DEMO", "demo");
            TradeReceivableAccountEdit accountEdit = OpenAccountEdit();
            object handedOn = null;
            // On save the form passes the saved DataSet to AcceptHandler.
            accountEdit.AcceptHandler = delegate(object callbackObject) { handedOn = callbackObject; };

            TestSession.Field<TextBox>(accountEdit, "textBox_ReceivableAccount_TradeInvoiceFooterMessage").Text = "Thank you for your custom";
            TestSession.Field<IntegerEdit>(accountEdit, "integerEdit2").Text = "25";
            TestSession.Call(accountEdit, "AcceptForm");

            Assert.IsType<DataSet>(handedOn);
            DataTable saved = TestSession.Query("SELECT TradeInvoiceFooterMessage, TradeTopCount FROM ReceivableAccount WHERE Oid = " + ClientApplicationManager.Instance.AccountOid);
            Assert.Equal("Thank you for your custom", saved.Rows[0]["TradeInvoiceFooterMessage"]);
            Assert.Equal(25, HelperObject.ObjectToInt(saved.Rows[0]["TradeTopCount"]));
        }

        [Fact]
        public void PasswordIsCheckedThenChangedAndTheNewOneLogsIn()
        {
            // This test uses OTHER so that DEMO, which the other tests log in with, keeps the
            // password "demo".
            TestSession.LoginAs("OTHER", "other");
            TradeReceivableAccountEdit accountEdit = OpenAccountEdit();

            // A wrong current password is refused even when the two new ones match, and the
            // mismatch is only reported once the current one passes.
            Assert.Equal("Invalid Current Password", ResetPassword(accountEdit, "wrong", "new1", "new1"));
            Assert.Equal("Your New Passwords were not an exact match. Please Re-enter both", ResetPassword(accountEdit, "other", "new1", "new2"));
            Assert.Equal("User details have been changed. The next login will require access credentials to be entered", ResetPassword(accountEdit, "other", "new1", "new1"));

            // After the change, the old password gets the same refusal as any wrong password.
            Assert.Equal("Invalid User ID or Password", Assert.Throws<Exception>(() => TestSession.LoginAs("OTHER", "other")).Message);
            TestSession.LoginAs("OTHER", "new1");
            Assert.Equal("OTHER", ClientApplicationManager.Instance.UserCode);
        }

        [Fact]
        public void RememberedLoginDetailsAreForgottenByResetLoginDetails()
        {
            TestSession.LoginAs("DEMO", "demo");
            // Program is not public, so its remember-me methods are reached by reflection.
            Type program = typeof(ClientApplicationManager).Assembly.GetType("Veldazo.Program");
            Func<object[]> remembered = () =>
            {
                // The seven slots follow SetRememberMeDetails' parameter order. Invoke writes
                // out-parameters back into this array, so it carries the results.
                object[] details = { "", "", "", "", "", "", false };
                program.GetMethod("GetRememberMeDetails", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, details);
                return details;
            };

            program.GetMethod("SetRememberMeDetails", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { "", "DEMO", HelperSecurity.Encrypt("demo"), TestSession.Site, "", "", true });
            Assert.Equal(new object[] { "", "DEMO", HelperSecurity.Encrypt("demo"), TestSession.Site, "", "", true }, remembered());

            TradeReceivableAccountEdit accountEdit = OpenAccountEdit();
            TestSession.Call(accountEdit, "button_ResetLoginDetails_Click", accountEdit, EventArgs.Empty);

            // Every remembered value is cleared to empty, and the flag to false.
            Assert.Equal(new object[] { "", "", "", "", "", "", false }, remembered());
        }
    }
}
