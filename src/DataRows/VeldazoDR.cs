using System;
using System.Data;

namespace Veldazo
{
    /// <summary>
    /// A column of a table that a data row class creates for a new record, with the value a new record starts with.
    /// </summary>
    public class DBColumnDefinition
    {
        public string Name;
        public Type Type;
        public object DefaultValue;

        public DBColumnDefinition(string name, Type type, object defaultValue = null)
        {
            this.Name = name;
            this.Type = type;
            this.DefaultValue = defaultValue;
        }
    }

    /// <summary>
    /// Base of the data row classes: typed access to the columns of one DataRow.
    /// </summary>
    public class VeldazoDR
    {
        public DataRow Row;

        public VeldazoDR(DataRow row)
        {
            this.Row = row;
        }

        public VeldazoDR(DataSet dataSet)
            : this(dataSet.Tables[0].Rows[0])
        {
        }

        public int Oid
        {
            get { return HelperObject.ObjectToInt(this.Row["Oid"]); }
            set { this.Row["Oid"] = value; }
        }

        /// <summary>
        /// Copies each column of the to row from the column of the same name in the from row, where it has one.
        /// </summary>
        public static void CopyFromOneRowToAnotherRow(DataRow fromRow, DataRow toRow)
        {
            foreach (DataColumn column in toRow.Table.Columns)
            {
                if (fromRow.Table.Columns.Contains(column.ColumnName) && !column.ReadOnly)
                {
                    toRow[column] = fromRow[column.ColumnName];
                }
            }
        }

        public static void AddColumnsToTable(DataTable table, DBColumnDefinition[] columnDefinitions)
        {
            foreach (DBColumnDefinition definition in columnDefinitions)
            {
                DataColumn column = table.Columns.Add(definition.Name, definition.Type);

                if (definition.DefaultValue != null)
                {
                    column.DefaultValue = definition.DefaultValue;
                }
            }
        }
    }
}
