using System.Data;
using Veldazo;

namespace VeldazoAbstractClientServices
{
    /// <summary>
    /// The services a client application is given once it has logged in to a Veldazo site.
    /// </summary>
    public abstract class AbstractServiceFactory
    {
        /// <summary>
        /// Logs the user in and returns their user row (Oid, Code, ReceivableAccount, TradeDesktopAccountRole).
        /// </summary>
        public abstract DataTable Login(string userCode, string password, string clientDetail1, string clientDetail2, string clientDetail3, string databaseName);

        public abstract CommonService GetCommonService();

        public abstract TradeDesktopService GetTradeDesktopService();

        public abstract ReceivableService GetReceivableService();

        public abstract AccountService GetAccountService();
    }
}
