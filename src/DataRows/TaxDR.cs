/*
 * Gives typed read and write access to one tax row. The code, description and active flag can each
 * be set back on the row.
 */
using System.Data;

namespace Veldazo
{
    public class TaxDR : VeldazoDR
    {
        public TaxDR(DataRow row)
            : base(row)
        {
        }

        /// <summary>
        /// The data set overload wraps the first row of the data set's first table.
        /// </summary>
        public TaxDR(DataSet dataSet)
            : base(dataSet)
        {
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

        public bool Active
        {
            get { return HelperObject.ObjectToBool(this.Row["Active"]); }
            set { this.Row["Active"] = value; }
        }
    }
}
