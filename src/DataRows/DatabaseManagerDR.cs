/*
 * Gives typed read-only access to a database settings row. ClientApplicationManager.Login builds
 * one from the first row of the DatabaseManager query and copies its two decimal place counts.
 */
using System.Data;

namespace Veldazo
{
    public class DatabaseManagerDR : VeldazoDR
    {
        public DatabaseManagerDR(DataRow row)
            : base(row)
        {
        }

        public string Name
        {
            get { return HelperObject.ObjectToString(this.Row["Name"]); }
        }

        public int TradeDesktopVersionNumber
        {
            get { return HelperObject.ObjectToInt(this.Row["TradeDesktopVersionNumber"]); }
        }

        /// <summary>
        /// This value is copied to ClientApplicationManager.QuantityDecimalPlaces at login.
        /// </summary>
        public int QuantityDecimalPlaces
        {
            get { return HelperObject.ObjectToInt(this.Row["QuantityDecimalPlaces"]); }
        }

        public int PriceDecimalPlaces
        {
            get { return HelperObject.ObjectToInt(this.Row["PriceDecimalPlaces"]); }
        }
    }
}
