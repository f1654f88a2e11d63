/*
 * Wraps one stock item that a trade customer keeps under their receivable account, together with
 * the column list for a new table of them. The owning account, code and description can be set.
 * The unit description and both prices can only be read here.
 */
using System.Data;

namespace Veldazo
{
    public class TradeStockDR : VeldazoDR
    {
        /// <summary>
        /// Both prices default to 0 in a new row. Every other column starts as DBNull.
        /// </summary>
        public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
        {
            new DBColumnDefinition("Oid", typeof(int)),
            new DBColumnDefinition("ReceivableAccount", typeof(int)),
            new DBColumnDefinition("Code", typeof(string)),
            new DBColumnDefinition("Description", typeof(string)),
            new DBColumnDefinition("UnitDescription", typeof(string)),
            new DBColumnDefinition("CostPrice", typeof(decimal), 0M),
            new DBColumnDefinition("SellingPrice", typeof(decimal), 0M)
        };

        public TradeStockDR(DataRow row)
            : base(row)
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

        public string Description
        {
            get { return HelperObject.ObjectToString(this.Row["Description"]); }
            set { this.Row["Description"] = value; }
        }

        /// <summary>
        /// This property has no setter, so a unit description is only read from the row.
        /// </summary>
        public string UnitDescription
        {
            get { return HelperObject.ObjectToString(this.Row["UnitDescription"]); }
        }

        /// <summary>
        /// CostPrice and SellingPrice are both read-only here, and a new row holds 0 for each until
        /// the row is filled elsewhere.
        /// </summary>
        public decimal CostPrice
        {
            get { return HelperObject.ObjectToDecimal(this.Row["CostPrice"]); }
        }

        public decimal SellingPrice
        {
            get { return HelperObject.ObjectToDecimal(this.Row["SellingPrice"]); }
        }
    }
}
