/*
 * Service interface that runs SQL text into a DataSet or DataTable and fetches tax data and
 * descriptions.
 */
using System.Data;

namespace Veldazo
{
    public interface CommonService
    {
        DataSet GetDataSetFromSql(string sql);

        DataTable GetDataTableFromSql(string sql);

        DataSet GetTaxDataSet(bool forUpdate, int taxOid);

        string GetEntityDescription(int entityOid);

        string GetWebServiceApplicationBase();
    }
}
