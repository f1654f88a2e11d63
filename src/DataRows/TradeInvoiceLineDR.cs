/*
 * Wraps one invoice line row, giving read and write access to its stock, text, quantity, prices,
 * discount and tax. The static column list builds the TradeInvoiceLine table in
 * TradeInvoiceDR.ConstructDataSet. CheckValidAndSetLastError tests the row and leaves its verdict
 * in DataRow.RowError, where code holding the row can find it.
 */
using System.Data;

namespace Veldazo
{
    public class TradeInvoiceLineDR : VeldazoDR
    {
        /// <summary>
        /// Quantity, CostPrice, Price and DiscountPercent default to 0 in a new line. Stock, Tax
        /// and the text columns start as DBNull.
        /// </summary>
        public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
        {
            new DBColumnDefinition("Oid", typeof(int)),
            new DBColumnDefinition("TradeInvoice", typeof(int)),
            new DBColumnDefinition("Stock", typeof(int)),
            new DBColumnDefinition("Code", typeof(string)),
            new DBColumnDefinition("Description", typeof(string)),
            new DBColumnDefinition("UnitDescription", typeof(string)),
            new DBColumnDefinition("Quantity", typeof(decimal), 0M),
            new DBColumnDefinition("CostPrice", typeof(decimal), 0M),
            new DBColumnDefinition("Price", typeof(decimal), 0M),
            new DBColumnDefinition("DiscountPercent", typeof(decimal), 0M),
            new DBColumnDefinition("Tax", typeof(int)),
            new DBColumnDefinition("ClientNotes", typeof(string))
        };

        public TradeInvoiceLineDR(DataRow row)
            : base(row)
        {
        }

        public int Stock
        {
            get { return HelperObject.ObjectToInt(this.Row["Stock"]); }
            set { this.Row["Stock"] = value; }
        }

        public string Code
        {
            get { return HelperObject.ObjectToString(this.Row["Code"]); }
            set { this.Row["Code"] = value; }
        }

        public string Description
        {
            get { return HelperObject.ObjectToString(this.Row["Description"]); }
            set { this.Row["Description"] = value; }
        }

        public string UnitDescription
        {
            get { return HelperObject.ObjectToString(this.Row["UnitDescription"]); }
            set { this.Row["UnitDescription"] = value; }
        }

        public string ClientNotes
        {
            get { return HelperObject.ObjectToString(this.Row["ClientNotes"]); }
            set { this.Row["ClientNotes"] = value; }
        }

        public decimal Quantity
        {
            get { return HelperObject.ObjectToDecimal(this.Row["Quantity"]); }
            set { this.Row["Quantity"] = value; }
        }

        public decimal CostPrice
        {
            get { return HelperObject.ObjectToDecimal(this.Row["CostPrice"]); }
            set { this.Row["CostPrice"] = value; }
        }

        public decimal Price
        {
            get { return HelperObject.ObjectToDecimal(this.Row["Price"]); }
            set { this.Row["Price"] = value; }
        }

        public decimal DiscountPercent
        {
            get { return HelperObject.ObjectToDecimal(this.Row["DiscountPercent"]); }
            set { this.Row["DiscountPercent"] = value; }
        }

        public int Tax
        {
            get { return HelperObject.ObjectToInt(this.Row["Tax"]); }
            set { this.Row["Tax"] = value; }
        }

        /// <summary>
        /// Records on the row what is wrong with the line, or clears it when the line is valid.
        /// </summary>
        public bool CheckValidAndSetLastError()
        {
            // An empty string means the line is valid. The checks run in order, and only the first
            // failure is kept.
            string error = "";

            if (string.IsNullOrEmpty(this.Code))
            {
                error = "The line has no stock code";
            }
            else if (this.Quantity == 0)
            {
                error = "The line has no quantity";
            }
            else if (this.Price < 0)
            {
                error = "The line's price is negative";
            }
            else if (this.Tax == 0)
            {
                error = "The line has no tax";
            }

            // Setting an empty string clears any earlier error on the row, so a line fixed since
            // the last check no longer shows one.
            this.Row.RowError = error;

            return error.Length == 0;
        }
    }
}
