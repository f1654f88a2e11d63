/*
 * Gives typed read-only access to an account row, which the inherited constructor takes from the
 * first row of the data set's first table.
 */
using System.Data;

namespace Veldazo
{
    public class AccountDR : VeldazoDR
    {
        public AccountDR(DataSet dataSet)
            : base(dataSet)
        {
        }

        public int MainEntity
        {
            get { return HelperObject.ObjectToInt(this.Row["MainEntity"]); }
        }

        public string Description
        {
            get { return HelperObject.ObjectToString(this.Row["Description"]); }
        }
    }
}
