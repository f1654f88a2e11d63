/*
 * Wraps the single row of the data set's ReceivableAccount table. The tax and decimal settings can
 * only be read, while the last invoice number, the top count and the three footer messages can
 * also be set. Every setter writes straight into the DataRow, so a change stays in the DataSet
 * until other code saves it.
 */
using System.Data;

namespace Veldazo
{
    /// <summary>
    /// The trade customer's receivable account with the wholesaler, and its trade desktop settings.
    /// </summary>
    public class ReceivableAccountDR : VeldazoDR
    {
        /// <summary>
        /// This uses the table named ReceivableAccount, not the first table of the data set. A
        /// missing table gives a null reference, and an empty table throws on Rows[0].
        /// </summary>
        public ReceivableAccountDR(DataSet dataSet)
            : base(dataSet.Tables["ReceivableAccount"].Rows[0])
        {
        }

        public int TradeTax
        {
            get { return HelperObject.ObjectToInt(this.Row["TradeTax"]); }
        }

        public int TradeLastInvoiceNo
        {
            get { return HelperObject.ObjectToInt(this.Row["TradeLastInvoiceNo"]); }
            // The new number only lives in the row until the data set is saved.
            set { this.Row["TradeLastInvoiceNo"] = value; }
        }

        public int TradeTopCount
        {
            get { return HelperObject.ObjectToInt(this.Row["TradeTopCount"]); }
            set { this.Row["TradeTopCount"] = value; }
        }

        public string TradeInvoiceFooterMessage
        {
            get { return HelperObject.ObjectToString(this.Row["TradeInvoiceFooterMessage"]); }
            set { this.Row["TradeInvoiceFooterMessage"] = value; }
        }

        public string TradeQuoteFooterMessage
        {
            get { return HelperObject.ObjectToString(this.Row["TradeQuoteFooterMessage"]); }
            set { this.Row["TradeQuoteFooterMessage"] = value; }
        }

        public string TradeStatementFooterMessage
        {
            get { return HelperObject.ObjectToString(this.Row["TradeStatementFooterMessage"]); }
            set { this.Row["TradeStatementFooterMessage"] = value; }
        }
    }
}
