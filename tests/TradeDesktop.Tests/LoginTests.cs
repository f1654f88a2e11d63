using System;
using System.Net;
using VeldazoClient;
using Xunit;

namespace Veldazo.Tests
{
    public class LoginTests : IDisposable
    {
        public void Dispose()
        {
            TestSession.CloseAll();
        }

        [Fact]
        public void LoginGivesTheUsersAccountAndRefusesAWrongPasswordWithTheServersMessage()
        {
            // The login code is typed in lower case, but the manager holds it upper-cased as
            // "DEMO".
            TestSession.LoginAs("demo", "demo");

            ClientApplicationManager manager = ClientApplicationManager.Instance;
            Assert.Equal("DEMO", manager.UserCode);
            // The account is the user's ReceivableAccount in SecurityUser, and the price decimals
            // are the database-wide setting.
            Assert.Equal(HelperObject.ObjectToInt(TestSession.Scalar("SELECT ReceivableAccount FROM SecurityUser WHERE Code = 'DEMO'")), manager.AccountOid);
            Assert.Equal(HelperObject.ObjectToInt(TestSession.Scalar("SELECT PriceDecimalPlaces FROM DatabaseManager")), manager.PriceDecimalPlaces);
            // Passes without throwing for a user that holds the role.
            manager.CheckUserContainsTradeDesktopAccountRole();

            // A refused login surfaces the server's own message as a plain Exception.
            Exception refused = Assert.Throws<Exception>(() => TestSession.LoginAs("DEMO", "wrong"));
            Assert.Equal("Invalid User ID or Password", refused.Message);

            // A site typed without a scheme is reached over HTTPS, which the plain HTTP stand-in server does not answer.
            WSServiceFactory factory = new WSServiceFactory();
            // Authority drops the scheme from the test site, leaving only host and port.
            factory.SetURLFromHostSite(new Uri(TestSession.Site).Authority);
            manager.Factory = factory;
            // A WebException is expected, not the refusal message, because the server is never
            // reached.
            Assert.Throws<WebException>(() => manager.Login("DEMO", HelperSecurity.Encrypt("demo"), "", "", "", TestSession.Database));
        }

        [Fact]
        public void UserWithoutTheTradeDesktopAccountRoleIsRefused()
        {
            TestSession.LoginAs("VIEWER", "viewer");

            Assert.Throws<Exception>(() => ClientApplicationManager.Instance.CheckUserContainsTradeDesktopAccountRole());
            // Opening the account form also checks the role, so construction alone throws.
            Assert.Throws<Exception>(() => new TradeReceivableAccountEdit());
        }

        [Fact]
        public void LoginFormAsksForTheUserIdAndHandsOnWhatWasTyped()
        {
            TradeDesktopLoginForm loginForm = TestSession.Open(new TradeDesktopLoginForm());

            // Leaving the empty User ID field puts the prompt on the status strip.
            TestSession.Call(loginForm, "generalTextEdit_UserID_Leave", loginForm, EventArgs.Empty);
            Assert.Equal("You must enter a User ID", loginForm.StatusStripText);

            TestSession.Field<GeneralTextEdit>(loginForm, "generalTextEdit_UserID").Text = "DEMO";
            // The password field holds encrypted text, and the form hands it on still encrypted.
            TestSession.Field<PasswordEdit>(loginForm, "passwordEdit_UserPassword").Text = HelperSecurity.Encrypt("demo");
            Assert.True(loginForm.HandleAccept());
            Assert.Equal("DEMO", loginForm.UserCode);
            Assert.Equal("demo", HelperSecurity.Decrypt(loginForm.Password));
        }
    }
}
