/*
 * Builds and wraps a trade invoice. ConstructDataSet makes a set with a TradeInvoice table holding
 * one blank row, plus an empty TradeInvoiceLine table with the line columns. The constructor then
 * wraps that first invoice row. The properties read and write its columns, and store Type and
 * Status as their enum ints.
 */
using System;
using System.Data;

namespace Veldazo
{
    /// <summary>
    /// An invoice the trade customer makes out to one of their own clients.
    /// </summary>
    public class TradeInvoiceDR : VeldazoDR
    {
        /// <summary>
        /// Only OutstandingAmount has a default (0). InvoiceDate, DueDate and the other columns
        /// start as DBNull in a new row.
        /// </summary>
        public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
        {
            new DBColumnDefinition("Oid", typeof(int)),
            new DBColumnDefinition("ReceivableAccount", typeof(int)),
            new DBColumnDefinition("TradeClient", typeof(int)),
            new DBColumnDefinition("Code", typeof(string)),
            new DBColumnDefinition("Type", typeof(int)),
            new DBColumnDefinition("Status", typeof(int)),
            new DBColumnDefinition("Active", typeof(bool)),
            new DBColumnDefinition("InvoiceDate", typeof(DateTime)),
            new DBColumnDefinition("DueDate", typeof(DateTime)),
            new DBColumnDefinition("ClientOrderNo", typeof(string)),
            new DBColumnDefinition("ClientNotes", typeof(string)),
            new DBColumnDefinition("InternalNotes", typeof(string)),
            new DBColumnDefinition("OutstandingAmount", typeof(decimal), 0M)
        };

        /// <summary>
        /// This uses the TradeInvoice table by name, so the set can hold the line table as well. It
        /// throws when that table is missing or has no rows.
        /// </summary>
        public TradeInvoiceDR(DataSet dataSet)
            : base(dataSet.Tables["TradeInvoice"].Rows[0])
        {
        }

        /// <summary>
        /// A data set holding one new invoice and no lines.
        /// </summary>
        public static DataSet ConstructDataSet()
        {
            DataSet dataSet = new DataSet();

            DataTable invoiceTable = dataSet.Tables.Add("TradeInvoice");
            AddColumnsToTable(invoiceTable, DBColumnDefinitions);
            // NewRow applies the column defaults, and Add puts the row in the table. That single
            // row is the one the constructor reads through Rows[0].
            invoiceTable.Rows.Add(invoiceTable.NewRow());

            // Line rows are not created here, only the table with its columns.
            AddColumnsToTable(dataSet.Tables.Add("TradeInvoiceLine"), TradeInvoiceLineDR.DBColumnDefinitions);

            return dataSet;
        }

        public int ReceivableAccount
        {
            get { return HelperObject.ObjectToInt(this.Row["ReceivableAccount"]); }
            set { this.Row["ReceivableAccount"] = value; }
        }

        public int TradeClient
        {
            get { return HelperObject.ObjectToInt(this.Row["TradeClient"]); }
            set { this.Row["TradeClient"] = value; }
        }

        public string Code
        {
            get { return HelperObject.ObjectToString(this.Row["Code"]); }
            set { this.Row["Code"] = value; }
        }

        public enumTradeInvoiceType Type
        {
            // Any stored int casts without a check, including one the enum does not name.
            get { return (enumTradeInvoiceType)HelperObject.ObjectToInt(this.Row["Type"]); }
            set { this.Row["Type"] = (int)value; }
        }

        public enumTradeInvoiceStatus Status
        {
            get { return (enumTradeInvoiceStatus)HelperObject.ObjectToInt(this.Row["Status"]); }
            set { this.Row["Status"] = (int)value; }
        }

        public bool Active
        {
            get { return HelperObject.ObjectToBool(this.Row["Active"]); }
            set { this.Row["Active"] = value; }
        }

        public DateTime InvoiceDate
        {
            // This is a direct cast, with no HelperObject conversion. A new row from
            // ConstructDataSet has DBNull here until InvoiceDate is set, and reading it first
            // throws InvalidCastException.
            get { return (DateTime)this.Row["InvoiceDate"]; }
            set { this.Row["InvoiceDate"] = value; }
        }
    }
}
