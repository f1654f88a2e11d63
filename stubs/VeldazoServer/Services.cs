/*
 * Stands in for the site's service layer. Dispatch serves a Login call directly. Any other call
 * must carry a token found in the static Sessions map, which Login fills under a new Guid after
 * matching the user's code and decrypted password against SecurityUser. A valid call opens its own
 * Npgsql connection from the session's connection string, and a switch on the method name puts the
 * result in reply.Data or reply.Value. Reads and deletes go through Command, Fill, Scalar and
 * Execute with positional @p0, @p1 parameters. Writes go through Save inside InTransaction, which
 * sets the transaction field that Command attaches to every command issued until the work commits.
 * Client SQL is rewritten from SQL Server syntax before it runs, returned column names take their
 * casing from the SQL text or from schema.sql, and exports are written as files in the export
 * folder, with only the file name returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using Veldazo;

namespace VeldazoServer
{
    /// <summary>
    /// A logged-in user of the site: every call after Login carries its token.
    /// </summary>
    internal class Session
    {
        public int UserOid;
        public string UserCode;
        public int AccountOid;
        public string ConnectionString;
    }

    /// <summary>
    /// The service methods of the Veldazo site, each done in the database for the session's user and account.
    /// One instance serves one call on one connection.
    /// </summary>
    internal class Services
    {
        private static readonly Dictionary<string, Session> Sessions = new Dictionary<string, Session>();
        private static readonly Dictionary<string, string> SchemaNames = ReadSchemaNames();

        private readonly Session session;
        private readonly NpgsqlConnection connection;
        private NpgsqlTransaction transaction;

        private Services(Session session, NpgsqlConnection connection)
        {
            this.session = session;
            this.connection = connection;
        }

        public static void Dispatch(ServiceCall call, ServiceReply reply)
        {
            string[] a = call.Arguments ?? new string[0];

            if (call.Method == "Login")
            {
                Login(a, reply);
                return;
            }

            Session session = null;

            lock (Sessions)
            {
                if (call.Session == null || !Sessions.TryGetValue(call.Session, out session))
                {
                    throw new Exception("Not logged in: the session is not valid");
                }
            }

            using (NpgsqlConnection connection = new NpgsqlConnection(session.ConnectionString))
            {
                connection.Open();
                Services s = new Services(session, connection);

                switch (call.Method)
                {
                    case "GetDataSetFromSql":
                    case "GetDataTableFromSql":
                        reply.Data = s.Fill(new DataSet(), "Table", RewriteSql(Arg(a, 0)));
                        break;
                    case "GetTaxDataSet":
                        reply.Data = s.GetRecord("V7Tax", "SELECT * FROM V7Tax WHERE Oid = @p0", IntArg(a, 1));
                        break;
                    case "GetEntityDescription":
                        reply.Value = s.GetEntityDescription(IntArg(a, 0));
                        break;
                    case "GetWebServiceApplicationBase":
                        reply.Value = Program.BaseAddress;
                        break;
                    case "GetAccountDataSet":
                        reply.Data = s.GetRecord("Account", "SELECT Oid, MainEntity, Description FROM Account WHERE Oid = @p0 AND Oid = @p1", IntArg(a, 0), session.AccountOid);
                        break;
                    case "GetReceivableAccountDataSet":
                        reply.Data = s.GetReceivableAccount(IntArg(a, 1));
                        break;
                    case "SetReceivableAccountDataSet":
                        reply.Data = s.SetReceivableAccount(call.Data);
                        break;
                    case "GetTradeStockDataSet":
                        reply.Data = s.GetOwned("TradeStock", IntArg(a, 1));
                        break;
                    case "SetTradeStockDataSet":
                        reply.Data = s.SetOwned("TradeStock", call.Data);
                        break;
                    case "DeleteTradeStock":
                        s.DeleteOwned("TradeStock", IntArg(a, 0));
                        break;
                    case "GetTradeStockNewCrudTable":
                        reply.Data = s.GetCrudTable("TradeStock");
                        break;
                    case "GetTradeClientDataSet":
                        reply.Data = s.GetOwned("TradeClient", IntArg(a, 1));
                        break;
                    case "SetTradeClientDataSet":
                        reply.Data = s.SetOwned("TradeClient", call.Data);
                        break;
                    case "DeleteTradeClient":
                        s.DeleteOwned("TradeClient", IntArg(a, 0));
                        break;
                    case "GetTradeClientNewCrudTable":
                        reply.Data = s.GetCrudTable("TradeClient");
                        break;
                    case "GetTradeInvoiceDataSet":
                        reply.Data = s.GetTradeInvoice(IntArg(a, 1));
                        break;
                    case "SetTradeInvoiceDataSet":
                        reply.Data = s.SetTradeInvoice(call.Data);
                        break;
                    case "GetTradeInvoiceNewCrudTable":
                        reply.Data = s.GetCrudTable("TradeInvoice");
                        break;
                    case "TradeGetStockDataSet":
                        reply.Data = s.TradeGetStockDataSet(IntArg(a, 0), Arg(a, 1), Arg(a, 2));
                        break;
                    case "TradeGetStockCSV":
                        reply.Value = s.TradeGetStockCSV(BoolArg(a, 0));
                        break;
                    case "TradeGetStockASC":
                        reply.Value = s.TradeGetStockASC(BoolArg(a, 0));
                        break;
                    case "TradeGetStockTypeASC":
                        reply.Value = s.WriteExport(s.Fill(new DataSet(), "StockType", "SELECT Code, Description FROM StockType ORDER BY Code").Tables[0], false, "asc");
                        break;
                    case "TradeGetUnassignedPackingSlipLineDataTable":
                        reply.Data = s.TradeGetUnassignedPackingSlipLineDataTable();
                        break;
                    case "TradeSetPackingSlipLinesProcessed":
                        s.TradeSetPackingSlipLinesProcessed(Arg(a, 0));
                        break;
                    case "TradeSetDetails":
                        s.TradeSetDetails(IntArg(a, 0), IntArg(a, 1), Arg(a, 2), Arg(a, 3));
                        break;
                    default:
                        throw new Exception("Unknown service method " + call.Method);
                }
            }
        }

        #region Arguments

        private static string Arg(string[] arguments, int index)
        {
            return index < arguments.Length && arguments[index] != null ? arguments[index] : "";
        }

        private static int IntArg(string[] arguments, int index)
        {
            return int.Parse(Arg(arguments, index), CultureInfo.InvariantCulture);
        }

        private static bool BoolArg(string[] arguments, int index)
        {
            return bool.Parse(Arg(arguments, index));
        }

        private static string DecryptOrNull(string encrypted)
        {
            try
            {
                return HelperSecurity.Decrypt(encrypted);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region Login and account details

        private static void Login(string[] a, ServiceReply reply)
        {
            string databaseName = Arg(a, 5).Trim();
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder(Program.ConnectionString);
            builder.Database = databaseName.Length == 0 ? "veldazo" : databaseName;

            string password = DecryptOrNull(Arg(a, 1));

            using (NpgsqlConnection connection = new NpgsqlConnection(builder.ConnectionString))
            {
                connection.Open();
                Services s = new Services(null, connection);

                DataSet dataSet = s.Fill(new DataSet(), "SecurityUser",
                    "SELECT Oid, Code, ReceivableAccount, TradeDesktopAccountRole, Password FROM SecurityUser WHERE lower(Code) = lower(@p0)",
                    Arg(a, 0));
                DataTable table = dataSet.Tables[0];

                if (table.Rows.Count != 1 || password == null || (string)table.Rows[0]["Password"] != password)
                {
                    throw new Exception("Invalid User ID or Password");
                }

                table.Columns.Remove("Password");
                DataRow row = table.Rows[0];

                Session session = new Session();
                session.UserOid = (int)row["Oid"];
                session.UserCode = (string)row["Code"];
                session.AccountOid = row["ReceivableAccount"] is DBNull ? 0 : (int)row["ReceivableAccount"];
                session.ConnectionString = builder.ConnectionString;

                string token = Guid.NewGuid().ToString();

                lock (Sessions)
                {
                    Sessions[token] = session;
                }

                reply.Value = token;
                reply.Data = dataSet;
            }
        }

        private void TradeSetDetails(int userOid, int accountOid, string encryptedCurrent, string encryptedNew)
        {
            if (userOid != this.session.UserOid || accountOid != this.session.AccountOid)
            {
                throw new Exception("SecurityUser record " + userOid + " not found");
            }

            string current = DecryptOrNull(encryptedCurrent);
            string stored = (string)Scalar("SELECT Password FROM SecurityUser WHERE Oid = @p0", userOid);

            if (current == null || current != stored)
            {
                throw new Exception("Invalid Current Password");
            }

            string newPassword = DecryptOrNull(encryptedNew);

            if (string.IsNullOrEmpty(newPassword))
            {
                throw new Exception("You must enter your New Password");
            }

            Execute("UPDATE SecurityUser SET Password = @p0 WHERE Oid = @p1", newPassword, userOid);
        }

        private string GetEntityDescription(int entityOid)
        {
            object description = Scalar(
                "SELECT Entity.Description FROM Entity INNER JOIN Account ON Account.MainEntity = Entity.Oid WHERE Entity.Oid = @p0 AND Account.Oid = @p1",
                entityOid, this.session.AccountOid);

            if (description == null)
            {
                throw new Exception("Entity record " + entityOid + " not found");
            }

            return description as string ?? "";
        }

        #endregion

        #region Records

        private DataSet GetRecord(string table, string sql, params object[] parameters)
        {
            DataSet dataSet = Fill(new DataSet(), table, sql, parameters);

            if (dataSet.Tables[0].Rows.Count == 0)
            {
                throw new Exception(table + " record " + parameters[0] + " not found");
            }

            return dataSet;
        }

        private DataSet GetReceivableAccount(int oid)
        {
            return GetRecord("ReceivableAccount", "SELECT * FROM ReceivableAccount WHERE Oid = @p0 AND Oid = @p1", oid, this.session.AccountOid);
        }

        private DataSet SetReceivableAccount(DataSet dataSet)
        {
            DataTable table = Table(dataSet, "ReceivableAccount");

            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Unchanged)
                {
                    int oid = Convert.ToInt32(row["Oid", row.RowState == DataRowState.Added ? DataRowVersion.Current : DataRowVersion.Original]);

                    if (row.RowState != DataRowState.Modified || oid != this.session.AccountOid)
                    {
                        throw new Exception("ReceivableAccount record " + oid + " not found");
                    }
                }
            }

            InTransaction(delegate { Save(table, "ReceivableAccount", null, 0); });

            return GetReceivableAccount(this.session.AccountOid);
        }

        /// <summary>
        /// A TradeStock or TradeClient row of the session's account.
        /// </summary>
        private DataSet GetOwned(string table, int oid)
        {
            return GetRecord(table, "SELECT * FROM " + table + " WHERE Oid = @p0 AND ReceivableAccount = @p1", oid, this.session.AccountOid);
        }

        private DataSet SetOwned(string tableName, DataSet dataSet)
        {
            DataTable table = Table(dataSet, tableName);
            int oid = 0;

            InTransaction(delegate { oid = RecordOid(table, Save(table, tableName, "ReceivableAccount", this.session.AccountOid)); });

            return oid == 0 ? new DataSet() : GetOwned(tableName, oid);
        }

        private void DeleteOwned(string table, int oid)
        {
            if (Execute("DELETE FROM " + table + " WHERE Oid = @p0 AND ReceivableAccount = @p1", oid, this.session.AccountOid) == 0)
            {
                throw new Exception(table + " record " + oid + " not found");
            }
        }

        private DataSet GetTradeInvoice(int oid)
        {
            DataSet dataSet = GetOwned("TradeInvoice", oid);

            return Fill(dataSet, "TradeInvoiceLine", "SELECT * FROM TradeInvoiceLine WHERE TradeInvoice = @p0 ORDER BY Oid", oid);
        }

        private DataSet SetTradeInvoice(DataSet dataSet)
        {
            DataTable invoice = Table(dataSet, "TradeInvoice");
            DataTable lines = dataSet.Tables["TradeInvoiceLine"];
            int oid = 0;

            InTransaction(delegate
            {
                oid = RecordOid(invoice, Save(invoice, "TradeInvoice", "ReceivableAccount", this.session.AccountOid));

                if (oid == 0)
                {
                    return;
                }

                GetOwned("TradeInvoice", oid);

                if (lines != null)
                {
                    Save(lines, "TradeInvoiceLine", "TradeInvoice", oid);
                }

                Execute(@"UPDATE TradeInvoice SET OutstandingAmount = coalesce((
                        SELECT round(sum(x.Amount + x.Amount * coalesce(V7Tax.Rate, 0) / 100), 2)
                        FROM (SELECT Quantity * Price * (1 - DiscountPercent / 100) AS Amount, Tax
                              FROM TradeInvoiceLine WHERE TradeInvoice = @p0) x
                        LEFT JOIN V7Tax ON V7Tax.Oid = x.Tax), 0)
                    WHERE Oid = @p0", oid);
            });

            return oid == 0 ? new DataSet() : GetTradeInvoice(oid);
        }

        private DataSet GetCrudTable(string tableName)
        {
            DataSet dataSet = Fill(new DataSet(), "SecurityCrud",
                "SELECT TableName, CanCreate, CanRead, CanUpdate, CanDelete FROM SecurityCrud WHERE SecurityUser = @p0 AND lower(TableName) = lower(@p1) ORDER BY Oid LIMIT 1",
                this.session.UserOid, tableName);

            if (dataSet.Tables[0].Rows.Count == 0)
            {
                dataSet.Tables[0].Rows.Add(tableName, false, false, false, false);
            }

            return dataSet;
        }

        private static DataTable Table(DataSet dataSet, string name)
        {
            if (dataSet == null || dataSet.Tables.Count == 0)
            {
                throw new Exception("No " + name + " data was sent");
            }

            return dataSet.Tables[name] ?? dataSet.Tables[0];
        }

        /// <summary>
        /// The Oid of the record a DataSet holds: the one Save wrote, else that of its first row still there.
        /// </summary>
        private static int RecordOid(DataTable table, int savedOid)
        {
            if (savedOid != 0)
            {
                return savedOid;
            }

            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted && !(row["Oid"] is DBNull))
                {
                    return Convert.ToInt32(row["Oid"]);
                }
            }

            return 0;
        }

        /// <summary>
        /// Writes a received table back row by row by its RowState, only the columns that the database table has.
        /// The owner column (when given) is forced to the owner value, and rows of another owner are "not found".
        /// Returns the Oid of the first row inserted or updated, 0 when there was none.
        /// </summary>
        private int Save(DataTable table, string dbTable, string ownerColumn, int ownerValue)
        {
            Dictionary<string, string> dbColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            using (NpgsqlCommand command = Command("SELECT column_name, data_type FROM information_schema.columns WHERE table_schema = current_schema() AND table_name = lower(@p0)", dbTable))
            using (NpgsqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    dbColumns[reader.GetString(0)] = reader.GetString(1);
                }
            }

            string owner = ownerColumn == null ? "" : " AND " + ownerColumn + " = @owner";
            int savedOid = 0;

            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    int oid = Convert.ToInt32(row["Oid", DataRowVersion.Original]);

                    if (Execute("DELETE FROM " + dbTable + " WHERE Oid = @p0" + owner.Replace("@owner", "@p1"), oid, ownerValue) == 0)
                    {
                        throw new Exception(dbTable + " record " + oid + " not found");
                    }

                    continue;
                }

                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
                {
                    continue;
                }

                List<string> names = new List<string>();
                List<object> values = new List<object>();

                foreach (DataColumn column in table.Columns)
                {
                    string name = column.ColumnName.ToLowerInvariant();
                    object value = row[column];

                    if (name == "oid" || !dbColumns.ContainsKey(name) || string.Equals(name, ownerColumn, StringComparison.OrdinalIgnoreCase)
                        || (row.RowState == DataRowState.Added && value is DBNull))
                    {
                        continue;
                    }

                    names.Add(name);
                    values.Add(value is DateTime ? DateTime.SpecifyKind((DateTime)value, DateTimeKind.Unspecified) : value);
                }

                if (ownerColumn != null)
                {
                    names.Add(ownerColumn.ToLowerInvariant());
                    values.Add(ownerValue);
                }

                string[] casts = names.Select((n, i) => "CAST(@p" + i + " AS " + dbColumns[n] + ")").ToArray();

                if (row.RowState == DataRowState.Added)
                {
                    string sql = names.Count == 0
                        ? "INSERT INTO " + dbTable + " DEFAULT VALUES RETURNING Oid"
                        : "INSERT INTO " + dbTable + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", casts) + ") RETURNING Oid";

                    int newOid = (int)Scalar(sql, values.ToArray());
                    savedOid = savedOid == 0 ? newOid : savedOid;
                }
                else if (names.Count > 0)
                {
                    int oid = Convert.ToInt32(row["Oid", DataRowVersion.Original]);
                    string where = " WHERE Oid = @p" + values.Count + owner.Replace("@owner", "@p" + (values.Count + 1));
                    values.Add(oid);
                    values.Add(ownerValue);

                    string sql = "UPDATE " + dbTable + " SET " + string.Join(", ", names.Select((n, i) => n + " = " + casts[i])) + where;

                    if (Execute(sql, values.ToArray()) == 0)
                    {
                        throw new Exception(dbTable + " record " + oid + " not found");
                    }

                    savedOid = savedOid == 0 ? oid : savedOid;
                }
            }

            return savedOid;
        }

        #endregion

        #region The wholesaler's stock and packing slips

        /// <summary>
        /// The current (not obsolete) stock with the account's price, Code starting with code, every
        /// keyword somewhere in Code + FullDescription; limit 0 means no cap.
        /// </summary>
        private DataTable StockTable(string code, string keywords, bool onlyBought, int limit)
        {
            StringBuilder sql = new StringBuilder();
            List<object> parameters = new List<object>();
            parameters.Add(this.session.AccountOid);

            sql.Append(@"SELECT Stock.Oid, Stock.Code, Stock.PowerbaseCode, Stock.FullDescription, Stock.UnitDescription,
                    StockType.Code AS StockTypeCode, Stock.SellingPrice,
                    round(Stock.SellingPrice * (1 - ReceivableAccount.TradePriceDiscount / 100), 4) AS YourPrice
                FROM Stock
                INNER JOIN ReceivableAccount ON ReceivableAccount.Oid = @p0
                LEFT JOIN StockType ON StockType.Oid = Stock.StockType
                WHERE Stock.ObsoleteDate IS NULL");

            if (!string.IsNullOrWhiteSpace(code))
            {
                parameters.Add(LikeSafe(code.Trim()) + "%");
                sql.Append(" AND Stock.Code ILIKE @p" + (parameters.Count - 1));
            }

            foreach (string keyword in (keywords ?? "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                parameters.Add("%" + LikeSafe(keyword) + "%");
                sql.Append(" AND (Stock.Code || ' ' || coalesce(Stock.FullDescription, '')) ILIKE @p" + (parameters.Count - 1));
            }

            if (onlyBought)
            {
                sql.Append(" AND Stock.Oid IN (SELECT Stock FROM PackingSlipLine WHERE ReceivableAccount = @p0)");
            }

            sql.Append(" ORDER BY Stock.Code");

            if (limit > 0)
            {
                sql.Append(" LIMIT " + limit.ToString(CultureInfo.InvariantCulture));
            }

            return Fill(new DataSet(), "Stock", sql.ToString(), parameters.ToArray()).Tables[0];
        }

        private static string LikeSafe(string text)
        {
            return Regex.Replace(text, @"[\\%_]", @"\$0");
        }

        private DataSet TradeGetStockDataSet(int top, string code, string keywords)
        {
            int limit = top > 0 ? top : Convert.ToInt32(Scalar("SELECT TradeTopCount FROM ReceivableAccount WHERE Oid = @p0", this.session.AccountOid) ?? 0);
            DataTable table = StockTable(code, keywords, false, limit);
            table.Columns.Remove("StockTypeCode");

            return table.DataSet;
        }

        private string TradeGetStockCSV(bool onlyBought)
        {
            DataTable table = StockTable(null, null, onlyBought, 0);
            table.Columns.Remove("Oid");
            table.Columns.Remove("StockTypeCode");

            return WriteExport(table, true, "csv");
        }

        private string TradeGetStockASC(bool withYourPrice)
        {
            DataTable table = StockTable(null, null, false, 0);
            table.Columns.Remove("Oid");
            table.Columns.Remove("PowerbaseCode");

            if (!withYourPrice)
            {
                table.Columns.Remove("YourPrice");
            }

            return WriteExport(table, false, "asc");
        }

        /// <summary>
        /// Writes the table as comma separated lines into the export folder and returns the file's name.
        /// </summary>
        private string WriteExport(DataTable table, bool withHeader, string extension)
        {
            StringBuilder text = new StringBuilder();

            if (withHeader)
            {
                text.Append(string.Join(",", table.Columns.Cast<DataColumn>().Select(c => CsvField(c.ColumnName)))).Append("\r\n");
            }

            foreach (DataRow row in table.Rows)
            {
                text.Append(string.Join(",", row.ItemArray.Select(v => CsvField(Convert.ToString(v, CultureInfo.InvariantCulture))))).Append("\r\n");
            }

            string name = this.session.AccountOid + "-" + Guid.NewGuid().ToString("N") + "." + extension;
            File.WriteAllText(Path.Combine(Program.ExportFolder, name), text.ToString(), new UTF8Encoding(false));

            return name;
        }

        private static string CsvField(string value)
        {
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return value;
            }

            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        private DataSet TradeGetUnassignedPackingSlipLineDataTable()
        {
            return Fill(new DataSet(), "PackingSlipLine",
                @"SELECT PackingSlipLine.Oid, PackingSlipLine.SalesOrderCode, PackingSlipLine.PackingSlipNo, PackingSlipLine.PackingSlipDate,
                        PackingSlipLine.ClientOrderNo, Stock.Oid AS StockOid, Stock.Code AS StockCode, Stock.FullDescription AS Description,
                        Stock.UnitDescription, PackingSlipLine.Quantity, PackingSlipLine.YourPrice, Stock.SellingPrice
                    FROM PackingSlipLine INNER JOIN Stock ON Stock.Oid = PackingSlipLine.Stock
                    WHERE PackingSlipLine.ReceivableAccount = @p0 AND NOT PackingSlipLine.Processed
                    ORDER BY PackingSlipLine.PackingSlipNo, PackingSlipLine.Oid",
                this.session.AccountOid);
        }

        private void TradeSetPackingSlipLinesProcessed(string oids)
        {
            int[] list = oids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(o => int.Parse(o.Trim(), CultureInfo.InvariantCulture)).ToArray();

            Execute("UPDATE PackingSlipLine SET Processed = true WHERE ReceivableAccount = @p0 AND Oid = ANY(@p1)", this.session.AccountOid, list);
        }

        #endregion

        #region SQL

        private static readonly Regex SpExecuteSql = new Regex(
            @"^\s*EXEC(?:UTE)?\s+sp_executesql\s+N'(?<stmt>(?:[^']|'')*)'\s*(?:,\s*N'(?:[^']|'')*'\s*)?(?<params>(?:,\s*@\w+\s*=\s*N?'(?:[^']|'')*'\s*)*);?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private static readonly Regex SpParameter = new Regex(@"@(\w+)\s*=\s*N?'((?:[^']|'')*)'", RegexOptions.Singleline);

        /// <summary>
        /// The client's SQL Server statement made to run on PostgreSQL: SET CONCAT_NULL_YIELDS_NULL OFF dropped,
        /// sp_executesql unwrapped with its parameters' values put in, and outside string literals
        /// [Name] to Name, like to ilike, DATEADD(day, to DATEADD('day',. schema.sql defines the rest.
        /// </summary>
        public static string RewriteSql(string sql)
        {
            sql = Regex.Replace(sql, @"SET\s+CONCAT_NULL_YIELDS_NULL\s+OFF\s*;", "", RegexOptions.IgnoreCase);

            Match exec = SpExecuteSql.Match(sql);

            if (exec.Success)
            {
                Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

                foreach (Match parameter in SpParameter.Matches(exec.Groups["params"].Value))
                {
                    values[parameter.Groups[1].Value] = "'" + parameter.Groups[2].Value + "'";
                }

                string statement = exec.Groups["stmt"].Value.Replace("''", "'");
                sql = Regex.Replace(statement, @"(?<![\w@])@(\w+)", m => values.TryGetValue(m.Groups[1].Value, out string value) ? value : m.Value);
            }

            string[] parts = Regex.Split(sql, @"('(?:[^']|'')*')");

            for (int i = 0; i < parts.Length; i += 2)
            {
                parts[i] = Regex.Replace(parts[i], @"\[(\w+)\]", "$1");
                parts[i] = Regex.Replace(parts[i], @"(?<!\w)like(?!\w)", "ilike", RegexOptions.IgnoreCase);
                parts[i] = Regex.Replace(parts[i], @"DATEADD\s*\(\s*day\s*,", "DATEADD('day',", RegexOptions.IgnoreCase);
            }

            return string.Concat(parts);
        }

        private NpgsqlCommand Command(string sql, params object[] parameters)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, this.connection, this.transaction);

            for (int i = 0; i < parameters.Length; i++)
            {
                command.Parameters.AddWithValue("p" + i, parameters[i] ?? DBNull.Value);
            }

            return command;
        }

        private DataSet Fill(DataSet dataSet, string table, string sql, params object[] parameters)
        {
            using (NpgsqlCommand command = Command(sql, parameters))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
            {
                adapter.Fill(dataSet, table);
            }

            foreach (DataTable filled in dataSet.Tables)
            {
                foreach (DataColumn column in filled.Columns)
                {
                    column.ColumnName = NameAsWritten(column.ColumnName, sql);

                    if (column.DataType == typeof(DateTime))
                    {
                        column.DateTimeMode = DataSetDateTime.Unspecified;
                    }
                }
            }

            return dataSet;
        }

        /// <summary>
        /// PostgreSQL gives column names in lower case; the client gets them as the SQL or schema.sql writes them,
        /// as the real site's database gives them.
        /// </summary>
        private static string NameAsWritten(string name, string sql)
        {
            Match written = Regex.Match(sql, @"\b" + Regex.Escape(name) + @"\b", RegexOptions.IgnoreCase);
            string schemaName;

            if (written.Success)
            {
                return written.Value;
            }

            return SchemaNames.TryGetValue(name, out schemaName) ? schemaName : name;
        }

        private static Dictionary<string, string> ReadSchemaNames()
        {
            Dictionary<string, string> names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string schema = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));

            foreach (Match column in Regex.Matches(schema, @"^\s+(\w+) (serial|integer|text|numeric|boolean|timestamp)\b", RegexOptions.Multiline))
            {
                names[column.Groups[1].Value] = column.Groups[1].Value;
            }

            return names;
        }

        private object Scalar(string sql, params object[] parameters)
        {
            using (NpgsqlCommand command = Command(sql, parameters))
            {
                object value = command.ExecuteScalar();

                return value is DBNull ? null : value;
            }
        }

        private int Execute(string sql, params object[] parameters)
        {
            using (NpgsqlCommand command = Command(sql, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        private void InTransaction(Action work)
        {
            try
            {
                using (this.transaction = this.connection.BeginTransaction())
                {
                    work();
                    this.transaction.Commit();
                }
            }
            finally
            {
                this.transaction = null;
            }
        }

        #endregion
    }
}
