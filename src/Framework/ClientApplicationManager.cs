/*
 * Holds the login state in one lazily created instance. Factory must be set before Login is
 * called. Login takes the first user row returned by the factory and stores its ids, code and role
 * flag, along with the password as given. It then reads the decimal place counts from the first
 * DatabaseManager row. CheckUserContainsTradeDesktopAccountRole relies on that stored flag, so it
 * only means something after Login.
 */
using System;
using System.Data;
using VeldazoAbstractClientServices;

namespace Veldazo
{
    /// <summary>
    /// The logged in user and the services of the site they logged in to.
    /// </summary>
    public class ClientApplicationManager
    {
        /// <summary>
        /// The instance is created on the first access to Instance and reused after that.
        /// </summary>
        private static ClientApplicationManager instance;

        private bool tradeDesktopAccountRole;

        public static ClientApplicationManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ClientApplicationManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// This must be assigned before Login, and LookUp controls also keep their own Factory.
        /// </summary>
        public AbstractServiceFactory Factory { get; set; }

        public int UserOid { get; private set; }

        public string UserCode { get; private set; }

        /// <summary>
        /// The password as the user's PasswordEdit gave it (encrypted).
        /// </summary>
        public string UserPassword { get; private set; }

        public int AccountOid { get; private set; }

        public int QuantityDecimalPlaces { get; private set; }

        public int PriceDecimalPlaces { get; private set; }

        public void Login(string userCode, string password, string clientDetail1, string clientDetail2, string clientDetail3, string databaseName)
        {
            // Only the first row of the login result is used, and an empty result throws on
            // Rows[0].
            DataRow userRow = this.Factory.Login(userCode, password, clientDetail1, clientDetail2, clientDetail3, databaseName).Rows[0];

            this.UserOid = HelperObject.ObjectToInt(userRow["Oid"]);
            this.UserCode = HelperObject.ObjectToString(userRow["Code"]);
            this.AccountOid = HelperObject.ObjectToInt(userRow["ReceivableAccount"]);
            this.tradeDesktopAccountRole = HelperObject.ObjectToBool(userRow["TradeDesktopAccountRole"]);
            // The password is stored exactly as it was passed in, with no conversion here.
            this.UserPassword = password;

            // The decimal place counts come from the first DatabaseManager row, and the other
            // columns of that row are unused here.
            DataSet ds = this.Factory.GetCommonService().GetDataSetFromSql("SELECT * FROM DatabaseManager");
            DatabaseManagerDR databaseManagerDR = new DatabaseManagerDR(ds.Tables[0].Rows[0]);

            this.QuantityDecimalPlaces = databaseManagerDR.QuantityDecimalPlaces;
            this.PriceDecimalPlaces = databaseManagerDR.PriceDecimalPlaces;
        }

        public void CheckUserContainsTradeDesktopAccountRole()
        {
            // Before Login the flag is false, so this throws for any caller.
            if (!this.tradeDesktopAccountRole)
            {
                throw new Exception("User " + this.UserCode + " does not hold the Trade Desktop Account role. Please contact your wholesaler.");
            }
        }
    }
}
