/*
 * Starts a Windows Forms desktop client. It takes credentials either from saved, encrypted user
 * settings or from a login dialog, builds a web-service factory from an assembly loaded at run
 * time, and logs in through the shared ClientApplicationManager singleton. Main then reads a
 * version number from the database and refuses to start if the database requires a newer client.
 * Otherwise it sets report decimal formats and runs the main form. Any failure clears the saved
 * credentials, so the next launch shows the dialog again.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using DevExpress.XtraReports.UI;
using Veldazo.Report;
using VeldazoAbstractClientServices;
using VeldazoClient;

namespace Veldazo
{
    static class Program
    {
        /// <summary>
        /// The database's TradeDesktopVersionNumber is compared against this value, and only a
        /// strictly greater database value blocks startup: 441 blocks, while 440 or 439 proceeds.
        /// </summary>
        private const int TRADE_DESKTOP_VERSION_NUMBER = 440;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Both rendering settings are applied before any form is created.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Login returns false on cancel or on a handled login failure, and Main then ends
                // without showing the main form.
                if (Login(args))
                {
                    // This relies on Login having assigned the Factory, so the order of these
                    // steps matters.
                    CommonService CS = ClientApplicationManager.Instance.Factory.GetCommonService();

                    // Only the first row of the first table is read, and its fields supply both
                    // the version number and the name shown in the window title.
                    DataSet ResultSet = CS.GetDataSetFromSql("SELECT * FROM DatabaseManager");
                    DatabaseManagerDR DBManDR = new DatabaseManagerDR(ResultSet.Tables[0].Rows[0]);

                    if (DBManDR.TradeDesktopVersionNumber > TRADE_DESKTOP_VERSION_NUMBER)
                    {
                        string errorMessage = "The Trade Desktop Version you are running is " + TRADE_DESKTOP_VERSION_NUMBER +
                            ".\r\nThere is a more recent version [" + DBManDR.TradeDesktopVersionNumber + "] that must be loaded.\r\n" +
                            "Please consult your supplier or download the version from the link on their website";

                        // The catch below displays this message and wipes the remembered
                        // credentials.
                        throw new Exception(errorMessage);
                    }

                    // The decimal places come from the manager after login, so this call must
                    // follow a successful Login.
                    VeldazoReport.InitialiseDatabaseSpecificDecimalFormats(ClientApplicationManager.Instance.QuantityDecimalPlaces,
                        ClientApplicationManager.Instance.PriceDecimalPlaces);

                    TradeDesktopForm tradeForm = new TradeDesktopForm();

                    string userCode = ClientApplicationManager.Instance.UserCode;
                    tradeForm.Text = userCode + " - " + DBManDR.Name + " - Veldazo Trade Desktop";
                    Application.Run(tradeForm);
                }
            }
            catch (Exception tradeDeskTopException)
            {
                BaseForm.DisplayException(tradeDeskTopException);
                // Clearing the saved details means a remembered login that leads to a failure is
                // not reused automatically on the next start.
                DeleteRememberMeDetails();
            }
        }

        private static bool Login(string[] args)
        {
            string DatabaseName = "";
            string userCode = "";
            string password = "";
            string hostName = "";
            string proxyUserID = "";
            string proxyPassword = "";
            bool rememberMe = false;
            try
            {
                // A failure inside GetRememberMeDetails only sets rememberMe to false, so a
                // decryption error leads to the dialog rather than an exception.
                GetRememberMeDetails(ref DatabaseName, ref userCode, ref password, ref hostName, ref proxyUserID, ref proxyPassword, ref rememberMe);

                if (!rememberMe)
                {
                    TradeDesktopLoginForm loginForm = new TradeDesktopLoginForm();
                    if (loginForm.ShowDialog() == DialogResult.Cancel)
                    {
                        return false;
                    }
                    DatabaseName = loginForm.DatabaseName;
                    userCode = loginForm.UserCode;
                    password = loginForm.Password;
                    hostName = loginForm.WebServiceHostName;
                    proxyUserID = loginForm.ProxyUserID;
                    proxyPassword = loginForm.ProxyPassword;
                    rememberMe = loginForm.RememberMe;
                }

                ClientApplicationManager CAM = ClientApplicationManager.Instance;
                string assemblyName = "VeldazoWSClientServices";
                string className = "Veldazo.WSServiceFactory";

                // The assembly is loaded by name and the instance is cast to WSServiceFactory. A
                // load failure or a failed cast ends in the catch below.
                System.Reflection.Assembly assembly = System.Reflection.Assembly.Load(assemblyName);
                WSServiceFactory wsFactory = (WSServiceFactory)assembly.CreateInstance(className);

                // The host name is applied before the factory is handed to the manager and used by
                // CAM.Login.
                wsFactory.SetURLFromHostSite(hostName);
                CAM.Factory = wsFactory;

                CAM.Login(userCode, password, "", "", "", DatabaseName);

                // Settings are stored only after CAM.Login returns without throwing, so
                // credentials that fail to log in are never kept as remembered.
                if (rememberMe) SetRememberMeDetails(DatabaseName, userCode, password, hostName, proxyUserID, proxyPassword, rememberMe);
            }
            catch (Exception LoginException)
            {
                MessageBox.Show(LoginException.Message + " " + LoginException.StackTrace);
                DeleteRememberMeDetails();
                return false;
            }

            return true;
        }

        public static void DeleteRememberMeDetails()
        {
            // This overwrites each stored string with an encrypted empty string, turns RememberMe
            // off and saves.
            SetRememberMeDetails("", "", "", "", "", "", false);
        }

        private static void SetRememberMeDetails(string DatabaseName, string UserCode, string Password, string WebServiceHostName, 
                                                 string ProxyUserID, string ProxyPassword, bool RememberMe)
        {
            // Each string passes through HelperSecurity.Encrypt, and GetRememberMeDetails reverses
            // this with Decrypt, so the two methods must stay paired field by field.
            Properties.Settings.Default.DatabaseName = HelperSecurity.Encrypt(DatabaseName);
            Properties.Settings.Default.UserCode = HelperSecurity.Encrypt(UserCode);
            Properties.Settings.Default.Password = HelperSecurity.Encrypt(Password);
            Properties.Settings.Default.WebServiceHostName = HelperSecurity.Encrypt(WebServiceHostName); ;
            Properties.Settings.Default.ProxyUserID = HelperSecurity.Encrypt(ProxyUserID);
            Properties.Settings.Default.ProxyPassword = HelperSecurity.Encrypt(ProxyPassword);
            Properties.Settings.Default.RememberMe = RememberMe;
            Properties.Settings.Default.Save();
        }

        private static void GetRememberMeDetails(ref string DatabaseName, ref string UserCode, ref string Password, 
                                                 ref string WebServiceHostName, ref string ProxyUserID, ref string ProxyPassword, ref bool RememberMe)
        {
            try
            {
                DatabaseName = HelperSecurity.Decrypt(Properties.Settings.Default.DatabaseName);
                UserCode = HelperSecurity.Decrypt(Properties.Settings.Default.UserCode);
                Password = HelperSecurity.Decrypt(Properties.Settings.Default.Password);
                WebServiceHostName = HelperSecurity.Decrypt(Properties.Settings.Default.WebServiceHostName);
                ProxyUserID = HelperSecurity.Decrypt(Properties.Settings.Default.ProxyUserID);
                ProxyPassword = HelperSecurity.Decrypt(Properties.Settings.Default.ProxyPassword);
                RememberMe = Properties.Settings.Default.RememberMe;
            }
            catch
            {
                // Fields decrypted before the failure keep their new values, but the false flag
                // makes Login ignore them and show the dialog.
                RememberMe = false;
            }
        }
    }
}
