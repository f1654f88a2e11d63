/*
 * Checks a user's rights on one table, as read from a table of rights rows. Only CanCreate is
 * tested here; a denied create throws, so the caller's work stops at that point.
 */
using System;
using System.Data;

namespace Veldazo
{
    /// <summary>
    /// The user's create, read, update and delete rights on one table.
    /// </summary>
    public class SecurityCrudDR : VeldazoDR
    {
        public SecurityCrudDR(DataRow row)
            : base(row)
        {
        }

        public string TableName
        {
            get { return HelperObject.ObjectToString(this.Row["TableName"]); }
        }

        public bool CanCreate
        {
            get { return HelperObject.ObjectToBool(this.Row["CanCreate"]); }
        }

        public static void CheckCreatePermitted(DataTable crudTable)
        {
            // Only the first row counts, so crudTable must hold at least one row or Rows[0]
            // throws.
            SecurityCrudDR crudDR = new SecurityCrudDR(crudTable.Rows[0]);

            if (!crudDR.CanCreate)
            {
                // The exception message names the table, for example "You do not have permission
                // to create TradeClient records".
                throw new Exception("You do not have permission to create " + crudDR.TableName + " records");
            }
        }
    }
}
