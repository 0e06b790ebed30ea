/*
 * Changes the type of one column of a data table, by column and type id.
 */
using RENBEBEX.BusinessLayer;
using RENBEBEX.BusinessLayer.Builder;
using RENBEBEX.DAL;
using RENBEBEX.Resources;
using System.Data.SqlClient;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IDataTables
    { 
        void ChangeColumnType(int dataTableId, int columnId, int columnTypeId);
    }
}
