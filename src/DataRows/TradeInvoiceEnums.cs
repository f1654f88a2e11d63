/*
 * These are the int codes stored in the TradeInvoice Type and Status columns.
 */
namespace Veldazo
{
    public enum enumTradeInvoiceStatus
    {
        Progress = 1,
        Complete = 2
    }

    public enum enumTradeInvoiceType
    {
        Invoice = 2
    }
}
