/*
 * Reads a visit's data as a DataTable by running usp_GetVisit over a new SQL connection. It also
 * fills a visit record from a batch through one context call. The DataTable path uses ADO.NET
 * because its result has no fixed entity shape.
 */
using System.Data;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordDataRepository : BaseRepository, IVisitRecordDataRepository
{
    public VisitRecordDataRepository(System.Lazy<DataDBContext> lazyContext) : base(lazyContext)
    {
    }
    
    public Task<DataTable> GetVisitDataAsync(int visitId, int userId, int sourceId, string culture)
    {
        return AsyncHelper.Async(() =>
        {
            var table = new DataTable();
            // Opens a separate connection built from the EF context's connection string instead of
            // sharing the context's own connection. The using block closes it before the table is
            // returned.
            using (var conn = new SqlConnection(Context.Database.GetDbConnection().ConnectionString))
            {
                conn.Open();
                var cmd = new SqlCommand("usp_GetVisit", conn);
                cmd.Parameters.AddWithValue("@plVisitRecordID", visitId);
                cmd.Parameters.AddWithValue("@plMP5UserID", userId);
                cmd.Parameters.AddWithValue("@plSourceID", sourceId);
                cmd.Parameters.AddWithValue("@sCulture", culture);
                cmd.CommandType = CommandType.StoredProcedure;
                var adapter = new SqlDataAdapter { SelectCommand = cmd };
                // Fill loads the procedure's first result set, with the columns it returns, into
                // the table. If there are no rows, the result is an empty table.
                adapter.Fill(table);
            }
            return table;
        });
    }

    public Task PopulateByBatchAsync(int visitRecordId, int batchId)
    {
        return AsyncHelper.Async(() => {
            // Hands both ids to a single context call.
            Context.PopulateDataVisitRecordByBatch(visitRecordId, batchId);
        });
    }
}
