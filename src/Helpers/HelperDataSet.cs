using System;
using System.Data;
using System.Text;

namespace Veldazo.Utilities
{
    public static class HelperDataSet
    {
        /// <summary>
        /// Lists what has changed in the data set since it was loaded: new and deleted rows, and each
        /// column whose value differs from the one loaded (a NULL that a bound box wrote back as "" is
        /// unchanged). Empty when nothing has changed.
        /// </summary>
        public static string GetMemberChangedDetails(DataSet dataSet)
        {
            StringBuilder details = new StringBuilder();

            foreach (DataTable table in dataSet.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        details.AppendLine(table.TableName + " : new record");
                    }
                    else if (row.RowState == DataRowState.Deleted)
                    {
                        details.AppendLine(table.TableName + " : record deleted");
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {
                        foreach (DataColumn column in table.Columns)
                        {
                            object original = row[column, DataRowVersion.Original];
                            object current = row[column, DataRowVersion.Current];

                            if (!Equals(original, current) && !(original is DBNull && Equals(current, "")))
                            {
                                details.AppendLine(table.TableName + " " + column.ColumnName + " : '" + original + "' changed to '" + current + "'");
                            }
                        }
                    }
                }
            }

            return details.ToString().TrimEnd();
        }
    }
}
