/*
 * Drives the stock, client and tax browse forms as a user would, logged in to the demo account,
 * and checks each step against both the bound grid and the database. Each test opens a browse
 * form, searches, then adds, edits and deletes through the edit forms the browse opens, finding
 * them with TestSession.OpenForm and pressing their private AcceptForm by reflection. The
 * constructor logs in before every test and Dispose disposes every open form after it, so no form
 * carries over into the next test.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace Veldazo.Tests
{
    public class MyStockAndClientsTests : IDisposable
    {
        public MyStockAndClientsTests()
        {
            TestSession.LoginAs("DEMO", "demo");
        }

        public void Dispose()
        {
            TestSession.CloseAll();
        }

        /// <summary>
        /// Finds the live row bound to the grid with that code, or null. Deleted rows are skipped
        /// first because reading a field of a deleted DataRow throws; SingleOrDefault throws if two
        /// live rows share the code.
        /// </summary>
        private static DataRow GridRow(DataGridViewBase grid, string code)
        {
            return ((DataTable)grid.DataSource).Rows.Cast<DataRow>().SingleOrDefault(row => row.RowState != DataRowState.Deleted && (string)row["Code"] == code);
        }

        /// <summary>
        /// Makes the row the grid's current row, so the HandleEdit or HandleDelete that follows
        /// acts on it.
        /// </summary>
        private static void Highlight(DataGridViewBase grid, DataRow row)
        {
            grid.SetRowVisibleInDataGridView(row);
        }

        [Fact]
        public void MyStockIsSearchedAddedEditedAndDeletedThroughTheSite()
        {
            TradeStockBrowse browse = TestSession.Open(new TradeStockBrowse());
            DataGridViewBase grid = TestSession.Field<DataGridViewBase>(browse, "dataGridViewBase1");

            // Keywords match words of the description, and these two are expected to find exactly
            // one item, LABOUR.
            browse.upperCaseEdit_Keywords.Text = "HOUR ELECTRICIAN";
            browse.HandleSearch();
            Assert.Equal("Count: 1", browse.StatusStripText);
            Assert.NotNull(GridRow(grid, "LABOUR"));

            // The count is taken before the add so that a refused save can be shown to have
            // written nothing.
            object stockCount = TestSession.Scalar("SELECT count(*) FROM TradeStock");
            browse.HandleAdd();
            TradeStockEdit addForm = TestSession.OpenForm<TradeStockEdit>();
            TestSession.Field<UpperCaseEdit>(addForm, "upperCaseEdit_Code").Text = "FAN";
            TestSession.Field<GeneralTextEdit>(addForm, "generalTextEdit_Description").Text = "Ceiling fan install";
            // "12,5x" is not a number, so AcceptForm must keep the form open and leave the table
            // count unchanged; the same form is then given a valid price and accepted.
            TestSession.Field<GeneralTextEdit>(addForm, "generalTextEdit_SellingPrice").Text = "12,5x";
            TestSession.Call(addForm, "AcceptForm");
            Assert.False(addForm.IsDisposed);
            Assert.Equal(stockCount, TestSession.Scalar("SELECT count(*) FROM TradeStock"));
            TestSession.Field<GeneralTextEdit>(addForm, "generalTextEdit_SellingPrice").Text = "120.5";
            TestSession.Call(addForm, "AcceptForm");
            Assert.True(addForm.IsDisposed);

            DataRow added = GridRow(grid, "FAN");
            Assert.Equal(120.5M, HelperObject.ObjectToDecimal(added["SellingPrice"]));
            // A new item is expected to belong to the receivable account the session logged in as.
            Assert.Equal(ClientApplicationManager.Instance.AccountOid,
                HelperObject.ObjectToInt(TestSession.Scalar("SELECT ReceivableAccount FROM TradeStock WHERE Code = 'FAN'")));

            Highlight(grid, added);
            browse.HandleEdit();
            TradeStockEdit editForm = TestSession.OpenForm<TradeStockEdit>();
            TestSession.Field<GeneralTextEdit>(editForm, "generalTextEdit_SellingPrice").Text = "99";
            TestSession.Call(editForm, "AcceptForm");
            Assert.Equal(99M, HelperObject.ObjectToDecimal(GridRow(grid, "FAN")["SellingPrice"]));

            // The row is fetched again from the grid so the highlight targets the row it now holds
            // after the edit.
            Highlight(grid, GridRow(grid, "FAN"));
            browse.HandleDelete();
            Assert.Null(GridRow(grid, "FAN"));
            // The database is checked as well as the grid, so a row removed only from the view
            // would fail the test.
            Assert.Equal(0, TestSession.Query("SELECT Oid FROM TradeStock WHERE Code = 'FAN'").Rows.Count);
        }

        [Fact]
        public void UserWithoutCreateRightsIsRefusedANewStockItem()
        {
            // Logging in again replaces the DEMO session from the constructor with a user that
            // lacks create rights.
            TestSession.LoginAs("VIEWER", "viewer");
            TradeStockBrowse browse = TestSession.Open(new TradeStockBrowse());

            browse.HandleAdd();

            Assert.Equal("You do not have permission to create TradeStock records", browse.StatusStripText);
            // OpenForm throws a plain Exception when no form of that type is open, and
            // Assert.Throws matches the exact type, so this passes only because no edit form
            // appeared.
            Assert.Throws<Exception>(() => TestSession.OpenForm<TradeStockEdit>());
        }

        [Fact]
        public void MyClientsAreFilteredByActiveAndAddedEditedAndDeleted()
        {
            TradeClientBrowse browse = TestSession.Open(new TradeClientBrowse());
            DataGridViewBase grid = TestSession.Field<DataGridViewBase>(browse, "dataGridViewBase1");
            // Scalar reads the first row, so the seed data must hold at least one inactive client
            // on this account or the test fails here.
            string inactiveCode = (string)TestSession.Scalar("SELECT Code FROM TradeClient WHERE Active = 0 AND ReceivableAccount = " + ClientApplicationManager.Instance.AccountOid);

            // The browse loads with the Active switch on, so the inactive client stays hidden
            // until the switch is cleared and the search is run again.
            Assert.Null(GridRow(grid, inactiveCode));
            browse.switchEdit_Active.Checked = false;
            browse.HandleSearch();
            Assert.NotNull(GridRow(grid, inactiveCode));

            browse.HandleAdd();
            TradeClientEdit addForm = TestSession.OpenForm<TradeClientEdit>();
            TestSession.Field<UpperCaseEdit>(addForm, "upperCaseEdit_Code").Text = "ZED";
            TestSession.Field<GeneralTextEdit>(addForm, "generalTextEdit_Name").Text = "Zed Plumbing";
            TestSession.Field<GeneralTextEdit>(addForm, "generalTextEdit_InvoiceDiscount").Text = "7.5";
            TestSession.Call(addForm, "AcceptForm");
            Assert.Equal("Zed Plumbing", GridRow(grid, "ZED")["Name"]);

            Highlight(grid, GridRow(grid, "ZED"));
            browse.HandleEdit();
            TradeClientEdit editForm = TestSession.OpenForm<TradeClientEdit>();
            // Reading the discount back from the reopened edit form shows the saved value survived
            // the round trip; decimal.Parse uses the current culture.
            Assert.Equal(7.5M, decimal.Parse(TestSession.Field<GeneralTextEdit>(editForm, "generalTextEdit_InvoiceDiscount").Text));
            TestSession.Field<GeneralTextEdit>(editForm, "generalTextEdit_Name").Text = "Zed Plumbing Ltd";
            TestSession.Call(editForm, "AcceptForm");
            Assert.Equal("Zed Plumbing Ltd", GridRow(grid, "ZED")["Name"]);

            Highlight(grid, GridRow(grid, "ZED"));
            browse.HandleDelete();
            Assert.Null(GridRow(grid, "ZED"));
            Assert.Equal(0, TestSession.Query("SELECT Oid FROM TradeClient WHERE Code = 'ZED'").Rows.Count);
        }

        [Fact]
        public void TaxBrowseFiltersByCodeAndHandsTheTaxBackInALookup()
        {
            TradeTaxBrowse browse = new TradeTaxBrowse();
            TaxDR chosen = null;
            // Both are set before Open so the form starts in lookup mode and hands the chosen
            // TaxDR to the delegate when accepted.
            browse.InLookup = true;
            browse.AcceptHandler = delegate(object callbackObject) { chosen = (TaxDR)callbackObject; };
            TestSession.Open(browse);

            // A partial code: "GS" is expected to narrow the list so that accepting picks GST.
            browse.upperCaseEdit_Code.Text = "GS";
            browse.HandleSearch();
            Assert.True(browse.HandleAccept());
            Assert.Equal("GST", chosen.Code);

            DataGridViewBase grid = TestSession.Field<DataGridViewBase>(browse, "dataGridViewBase1");
            // With no code and the Active switch off, the grid must hold as many rows as V7Tax.
            browse.upperCaseEdit_Code.Text = "";
            browse.switchEdit_Active.Checked = false;
            browse.HandleSearch();
            Assert.Equal(TestSession.Query("SELECT Oid FROM V7Tax").Rows.Count, grid.Rows.Count);
        }
    }
}
