/*
 * Checks the trade trial balance report against invoices written straight through the trade
 * service, with no forms. AddClient builds a one-row TradeClient dataset from the column
 * definitions and saves it, returning the new Oid; AddFinishedInvoice saves a complete invoice
 * with one LABOUR line, dated well before the month ending and due a chosen number of days from
 * it. The report is then built for that month ending and its text lines are compared after Squeeze
 * collapses their padding.
 */
using System;
using System.Data;
using System.Linq;
using Veldazo.Report;
using Xunit;

namespace Veldazo.Tests
{
    public class TrialBalanceTests
    {
        /// <summary>
        /// Every invoice date and due date is set relative to this month ending.
        /// </summary>
        private static readonly DateTime MonthEnding = new DateTime(2001, 1, 31);

        private readonly TradeDesktopService tService;

        public TrialBalanceTests()
        {
            TestSession.LoginAs("DEMO", "demo");
            this.tService = ClientApplicationManager.Instance.Factory.GetTradeDesktopService();
        }

        private int AddClient(string code)
        {
            DataSet dataSet = new DataSet();
            DataTable table = dataSet.Tables.Add("TradeClient");
            VeldazoDR.AddColumnsToTable(table, TradeClientDR.DBColumnDefinitions);
            DataRow row = table.NewRow();
            TradeClientDR clientDR = new TradeClientDR(row);
            clientDR.Code = code;
            clientDR.Name = code + " Ltd";
            clientDR.Active = true;
            table.Rows.Add(row);

            // The save returns the stored dataset, from which the new client's Oid is read.
            return new TradeClientDR(this.tService.SetTradeClientDataSet(dataSet)).Oid;
        }

        private void AddFinishedInvoice(int clientOid, int daysDueAfterMonthEnding, decimal amount)
        {
            DataSet dataSet = TradeInvoiceDR.ConstructDataSet();
            TradeInvoiceDR invoiceDR = new TradeInvoiceDR(dataSet);
            invoiceDR.TradeClient = clientOid;
            invoiceDR.Type = enumTradeInvoiceType.Invoice;
            invoiceDR.Status = enumTradeInvoiceStatus.Complete;
            invoiceDR.Active = true;
            // Dated 100 days before the month ending so every invoice exists by then; only the due
            // date varies.
            invoiceDR.InvoiceDate = MonthEnding.AddDays(-100);
            invoiceDR.Row["DueDate"] = MonthEnding.AddDays(daysDueAfterMonthEnding);

            DataTable lines = dataSet.Tables["TradeInvoiceLine"];
            DataRow line = lines.NewRow();
            TradeInvoiceLineDR lineDR = new TradeInvoiceLineDR(line);
            lineDR.Code = "LABOUR";
            lineDR.Quantity = 1;
            lineDR.Price = amount;
            lines.Rows.Add(line);

            this.tService.SetTradeInvoiceDataSet(dataSet);
        }

        [Fact]
        public void BalancesFallIntoTheirAgeBracketsWithTotals()
        {
            int clientOid = AddClient("AGED");
            // Due 10 days after, and 10, 45 and 75 days before, the month ending, with distinct
            // amounts so each figure shows which invoice landed in which bracket.
            AddFinishedInvoice(clientOid, 10, 100M);
            AddFinishedInvoice(clientOid, -10, 200M);
            AddFinishedInvoice(clientOid, -45, 400M);
            AddFinishedInvoice(clientOid, -75, 800M);

            TradeTrialBalanceReport report = new TradeTrialBalanceReport();
            report.Init(ClientApplicationManager.Instance.AccountOid, MonthEnding);

            // Expected figures: 1400 is 200 + 400 + 800, the invoices due before the month ending;
            // 100, 200, 400 and 800 each stand alone; 1500 is all four.
            string amounts = string.Join(" ", new[] { 1400M, 100M, 200M, 400M, 800M, 1500M }.Select(amount => string.Format("{0:n2}", amount)));
            Assert.Equal("AGED AGED Ltd " + amounts, Squeeze(report.Lines.Single(line => line.StartsWith("AGED "))));
            // Some line must hold exactly these figures and nothing else.
            Assert.Contains(report.Lines, line => Squeeze(line) == amounts);
            Assert.StartsWith("Smith Electrical Ltd", report.Lines[0]);
        }

        [Fact]
        public void MonthEndingBeforeEveryInvoiceHasNothingToReport()
        {
            TradeTrialBalanceReport report = new TradeTrialBalanceReport();

            // A month ending before every invoice leaves the report empty, and Init throws instead
            // of producing no lines.
            Exception nothing = Assert.Throws<Exception>(() => report.Init(ClientApplicationManager.Instance.AccountOid, new DateTime(1990, 1, 31)));
            Assert.Equal("No Details to report", nothing.Message);
        }

        /// <summary>
        /// Collapses runs of spaces, so "AGED   AGED Ltd  1,400.00" becomes "AGED AGED Ltd
        /// 1,400.00" and column padding does not affect the comparison.
        /// </summary>
        private static string Squeeze(string line)
        {
            return string.Join(" ", line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
