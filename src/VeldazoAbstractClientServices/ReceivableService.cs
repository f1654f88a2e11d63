/*
 * Interface to read a receivable account's DataSet, with update, transaction and contact flags,
 * and write one back.
 */
using System.Data;

namespace Veldazo
{
    public interface ReceivableService
    {
        DataSet GetReceivableAccountDataSet(bool forUpdate, int receivableAccountOid, bool withTransactions, bool withContacts);

        DataSet SetReceivableAccountDataSet(bool keepLock, DataSet dataSet);
    }
}
