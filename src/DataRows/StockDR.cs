/*
 * Gives read-only typed access to one row of the wholesaler's stock. Each property converts its
 * column through HelperObject.
 */
using System.Data;

namespace Veldazo
{
    /// <summary>
    /// A stock item of the wholesaler.
    /// </summary>
    public class StockDR : VeldazoDR
    {
        public StockDR(DataRow row)
            : base(row)
        {
        }

        public string Code
        {
            get { return HelperObject.ObjectToString(this.Row["Code"]); }
        }

        public string FullDescription
        {
            get { return HelperObject.ObjectToString(this.Row["FullDescription"]); }
        }

        public string UnitDescription
        {
            get { return HelperObject.ObjectToString(this.Row["UnitDescription"]); }
        }

        /// <summary>
        /// The price is converted through HelperObject.ObjectToDecimal instead of a direct cast.
        /// </summary>
        public decimal SellingPrice
        {
            get { return HelperObject.ObjectToDecimal(this.Row["SellingPrice"]); }
        }
    }
}
