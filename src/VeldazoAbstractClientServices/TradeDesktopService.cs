/*
 * Stock, client and invoice each have a Get taking a forUpdate flag and an Oid, a Set taking and
 * returning a DataSet, and a NewCrudTable; stock and client also have a Delete by Oid. The other
 * members return stock as a DataSet or as text, list packing slip lines and mark them by Oid, and
 * change a user's details given current and new passwords.
 */
using System.Collections.Generic;
using System.Data;

namespace Veldazo
{
    public interface TradeDesktopService
    {
        DataSet GetTradeStockDataSet(bool forUpdate, int tradeStockOid);

        DataSet SetTradeStockDataSet(DataSet dataSet);

        void DeleteTradeStock(int tradeStockOid);

        DataTable GetTradeStockNewCrudTable();

        DataSet GetTradeClientDataSet(bool forUpdate, int tradeClientOid);

        DataSet SetTradeClientDataSet(DataSet dataSet);

        void DeleteTradeClient(int tradeClientOid);

        DataTable GetTradeClientNewCrudTable();

        DataSet GetTradeInvoiceDataSet(bool forUpdate, int tradeInvoiceOid);

        DataSet SetTradeInvoiceDataSet(DataSet dataSet);

        DataTable GetTradeInvoiceNewCrudTable();

        DataSet TradeGetStockDataSet(int top, string code, string keywords);

        string TradeGetStockCSV(bool onlyBought);

        string TradeGetStockASC(bool withYourPrice);

        string TradeGetStockTypeASC();

        DataTable TradeGetUnassignedPackingSlipLineDataTable();

        void TradeSetPackingSlipLinesProcessed(List<int> packingSlipLineOids);

        void TradeSetDetails(int userOid, int accountOid, string currentPassword, string newPassword);
    }
}
