/*
 * Interface giving an account's data as a DataSet, by its Oid.
 */
using System.Data;

namespace Veldazo
{
    public interface AccountService
    {
        DataSet GetAccountDataSet(int accountOid);
    }
}
