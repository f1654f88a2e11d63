/*
 * Wraps one row of a trade customer's own client, with the column list used to build such a table.
 * Code, name, active flag and owning account can be written. Discount and markup are read-only
 * here.
 */
using System.Data;

namespace Veldazo
{
    public class TradeClientDR : VeldazoDR
    {
        /// <summary>
        /// These columns are created by AddColumnsToTable for a new client table. Only
        /// InvoiceDiscount and InvoiceMarkup get a default of 0; every other column of a new row
        /// starts as DBNull.
        /// </summary>
        public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
        {
            new DBColumnDefinition("Oid", typeof(int)),
            new DBColumnDefinition("ReceivableAccount", typeof(int)),
            new DBColumnDefinition("Code", typeof(string)),
            new DBColumnDefinition("Name", typeof(string)),
            new DBColumnDefinition("Active", typeof(bool)),
            new DBColumnDefinition("PostalAddress", typeof(string)),
            new DBColumnDefinition("ActualAddress", typeof(string)),
            new DBColumnDefinition("WorkPhone", typeof(string)),
            new DBColumnDefinition("HomePhone", typeof(string)),
            new DBColumnDefinition("MobilePhone", typeof(string)),
            new DBColumnDefinition("EmailAddress", typeof(string)),
            new DBColumnDefinition("InvoiceDiscount", typeof(decimal), 0M),
            new DBColumnDefinition("InvoiceMarkup", typeof(decimal), 0M),
            new DBColumnDefinition("InternalNotes", typeof(string))
        };

        public TradeClientDR(DataRow row)
            : base(row)
        {
        }

        /// <summary>
        /// The data set overload takes the first row of the first table, so the client table must
        /// come first in the set.
        /// </summary>
        public TradeClientDR(DataSet dataSet)
            : base(dataSet)
        {
        }

        public int ReceivableAccount
        {
            get { return HelperObject.ObjectToInt(this.Row["ReceivableAccount"]); }
            set { this.Row["ReceivableAccount"] = value; }
        }

        public string Code
        {
            get { return HelperObject.ObjectToString(this.Row["Code"]); }
            set { this.Row["Code"] = value; }
        }

        public string Name
        {
            get { return HelperObject.ObjectToString(this.Row["Name"]); }
            set { this.Row["Name"] = value; }
        }

        public bool Active
        {
            get { return HelperObject.ObjectToBool(this.Row["Active"]); }
            set { this.Row["Active"] = value; }
        }

        /// <summary>
        /// The column defaults to 0 in a table built from DBColumnDefinitions.
        /// </summary>
        public decimal InvoiceDiscount
        {
            get { return HelperObject.ObjectToDecimal(this.Row["InvoiceDiscount"]); }
        }

        public decimal InvoiceMarkup
        {
            get { return HelperObject.ObjectToDecimal(this.Row["InvoiceMarkup"]); }
        }
    }
}
