using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using VeldazoAbstractClientServices;

namespace Veldazo
{
    /// <summary>
    /// Reaches the Veldazo web services of the site the user logs in to.
    /// Each service method is one HTTP POST of a ServiceCall, answered by a ServiceReply.
    /// </summary>
    public class WSServiceFactory : AbstractServiceFactory, CommonService, TradeDesktopService, ReceivableService, AccountService
    {
        /// <summary>
        /// Building an XmlSerializer is costly, so one per type is created once and shared by every
        /// call.
        /// </summary>
        private static readonly XmlSerializer CallSerializer = new XmlSerializer(typeof(ServiceCall));
        private static readonly XmlSerializer ReplySerializer = new XmlSerializer(typeof(ServiceReply));

        private string serviceUrl;
        private string session;

        public void SetURLFromHostSite(string hostSite)
        {
            // Surrounding spaces and trailing slashes are removed so the service path is not
            // doubled. A site given without a scheme gets https.
            string site = hostSite.Trim().TrimEnd('/');

            if (!site.Contains("://"))
            {
                site = "https://" + site;
            }

            this.serviceUrl = site + "/VeldazoService";
        }

        /// <summary>
        /// Every call carries the current session. Arguments travel as strings in invariant
        /// culture, so the server sees 1.5 as "1.5" and true as "True" whatever the client locale.
        /// A null argument becomes an empty string.
        /// </summary>
        private ServiceReply Call(string method, DataSet data, params object[] arguments)
        {
            ServiceCall call = new ServiceCall();
            call.Method = method;
            call.Session = this.session;
            call.Data = data;
            call.Arguments = new string[arguments.Length];

            for (int i = 0; i < arguments.Length; i++)
            {
                call.Arguments[i] = Convert.ToString(arguments[i], CultureInfo.InvariantCulture);
            }

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.serviceUrl);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";

            using (Stream requestStream = request.GetRequestStream())
            {
                CallSerializer.Serialize(requestStream, call);
            }

            ServiceReply reply;

            // GetResponse throws a WebException for HTTP error statuses, so those never reach the
            // Error check below.
            using (WebResponse response = request.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            {
                reply = (ServiceReply)ReplySerializer.Deserialize(responseStream);
            }

            // A non-empty Error from the service becomes an exception carrying the server's
            // message, so no method below sees a failed reply.
            if (!string.IsNullOrEmpty(reply.Error))
            {
                throw new Exception(reply.Error);
            }

            return reply;
        }

        #region AbstractServiceFactory

        public override DataTable Login(string userCode, string password, string clientDetail1, string clientDetail2, string clientDetail3, string databaseName)
        {
            // The session is cleared first so the login call carries no previous session. If login
            // fails, the factory is left without a session.
            this.session = null;

            ServiceReply reply = Call("Login", null, userCode, password, clientDetail1, clientDetail2, clientDetail3, databaseName);

            // This token is sent with every later call until the next Login.
            this.session = reply.Value;

            return reply.Data.Tables[0];
        }

        /// <summary>
        /// One instance implements every service interface, so all services share one URL and one
        /// session.
        /// </summary>
        public override CommonService GetCommonService()
        {
            return this;
        }

        public override TradeDesktopService GetTradeDesktopService()
        {
            return this;
        }

        public override ReceivableService GetReceivableService()
        {
            return this;
        }

        public override AccountService GetAccountService()
        {
            return this;
        }

        #endregion

        #region CommonService

        public DataSet GetDataSetFromSql(string sql)
        {
            return Call("GetDataSetFromSql", null, sql).Data;
        }

        public DataTable GetDataTableFromSql(string sql)
        {
            return Call("GetDataTableFromSql", null, sql).Data.Tables[0];
        }

        public DataSet GetTaxDataSet(bool forUpdate, int taxOid)
        {
            return Call("GetTaxDataSet", null, forUpdate, taxOid).Data;
        }

        public string GetEntityDescription(int entityOid)
        {
            return Call("GetEntityDescription", null, entityOid).Value;
        }

        public string GetWebServiceApplicationBase()
        {
            return Call("GetWebServiceApplicationBase", null).Value;
        }

        #endregion

        #region AccountService and ReceivableService

        public DataSet GetAccountDataSet(int accountOid)
        {
            return Call("GetAccountDataSet", null, accountOid).Data;
        }

        public DataSet GetReceivableAccountDataSet(bool forUpdate, int receivableAccountOid, bool withTransactions, bool withContacts)
        {
            return Call("GetReceivableAccountDataSet", null, forUpdate, receivableAccountOid, withTransactions, withContacts).Data;
        }

        public DataSet SetReceivableAccountDataSet(bool keepLock, DataSet dataSet)
        {
            // The DataSet travels in the call's Data; keepLock travels as the only argument.
            return Call("SetReceivableAccountDataSet", dataSet, keepLock).Data;
        }

        #endregion

        #region TradeDesktopService

        public DataSet GetTradeStockDataSet(bool forUpdate, int tradeStockOid)
        {
            return Call("GetTradeStockDataSet", null, forUpdate, tradeStockOid).Data;
        }

        public DataSet SetTradeStockDataSet(DataSet dataSet)
        {
            return Call("SetTradeStockDataSet", dataSet).Data;
        }

        public void DeleteTradeStock(int tradeStockOid)
        {
            Call("DeleteTradeStock", null, tradeStockOid);
        }

        public DataTable GetTradeStockNewCrudTable()
        {
            return Call("GetTradeStockNewCrudTable", null).Data.Tables[0];
        }

        public DataSet GetTradeClientDataSet(bool forUpdate, int tradeClientOid)
        {
            return Call("GetTradeClientDataSet", null, forUpdate, tradeClientOid).Data;
        }

        public DataSet SetTradeClientDataSet(DataSet dataSet)
        {
            return Call("SetTradeClientDataSet", dataSet).Data;
        }

        public void DeleteTradeClient(int tradeClientOid)
        {
            Call("DeleteTradeClient", null, tradeClientOid);
        }

        public DataTable GetTradeClientNewCrudTable()
        {
            return Call("GetTradeClientNewCrudTable", null).Data.Tables[0];
        }

        public DataSet GetTradeInvoiceDataSet(bool forUpdate, int tradeInvoiceOid)
        {
            return Call("GetTradeInvoiceDataSet", null, forUpdate, tradeInvoiceOid).Data;
        }

        public DataSet SetTradeInvoiceDataSet(DataSet dataSet)
        {
            return Call("SetTradeInvoiceDataSet", dataSet).Data;
        }

        public DataTable GetTradeInvoiceNewCrudTable()
        {
            return Call("GetTradeInvoiceNewCrudTable", null).Data.Tables[0];
        }

        public DataSet TradeGetStockDataSet(int top, string code, string keywords)
        {
            return Call("TradeGetStockDataSet", null, top, code, keywords).Data;
        }

        public string TradeGetStockCSV(bool onlyBought)
        {
            return Call("TradeGetStockCSV", null, onlyBought).Value;
        }

        public string TradeGetStockASC(bool withYourPrice)
        {
            return Call("TradeGetStockASC", null, withYourPrice).Value;
        }

        public string TradeGetStockTypeASC()
        {
            return Call("TradeGetStockTypeASC", null).Value;
        }

        public DataTable TradeGetUnassignedPackingSlipLineDataTable()
        {
            return Call("TradeGetUnassignedPackingSlipLineDataTable", null).Data.Tables[0];
        }

        public void TradeSetPackingSlipLinesProcessed(List<int> packingSlipLineOids)
        {
            // All oids go as one comma-joined argument: [3, 7, 12] is sent as "3,7,12", and an
            // empty list as an empty string.
            Call("TradeSetPackingSlipLinesProcessed", null, string.Join(",", packingSlipLineOids));
        }

        public void TradeSetDetails(int userOid, int accountOid, string currentPassword, string newPassword)
        {
            Call("TradeSetDetails", null, userOid, accountOid, currentPassword, newPassword);
        }

        #endregion
    }
}
