/*
 * Runs report stored procedures and records access to reports. GetDataAsync opens its own
 * SqlConnection from the EF context's connection string and loads one procedure's result into a
 * DataTable. The other methods call context methods and, for reads, map the results with
 * AutoMapper. LogReportAccessAsync records the same procedure name and selection id that
 * GetDataAsync uses, together with an IP address.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Reporting;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Reporting
{
    public class ReportingRepository : BaseRepository, IReportingRepository
    {
        private readonly IMapper _mapper;

        public ReportingRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<DataTable> GetDataAsync(GenerationDetails generationDetails) => AsyncHelper.Async(() =>
        {
            using (SqlConnection con = new SqlConnection(Context.Database.GetConnectionString()))
            {
                con.Open();
                // QuoteIdentifier wraps the name in brackets and doubles any closing bracket. For
                // example, rptSales becomes [rptSales] and the command text becomes
                // dbo.[rptSales], so the supplied name is read as a single identifier.
                var procedureName = new SqlCommandBuilder().QuoteIdentifier(generationDetails.StoredProcedure);

                using (SqlCommand cmd = new SqlCommand($"dbo.{ procedureName }", con))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@plSelectionID", generationDetails.SelectionId);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        var dt = new DataTable("data");

                        // Load reads every row before the using blocks close the reader and the
                        // connection, so the returned table still holds its data after they are
                        // disposed.
                        dt.Load(dr);

                        return dt;
                    }
                }
            }
        });

        public Task<IEnumerable<ReportAccessLog>> GetAccessLogAsync() => AsyncHelper.Async(() =>
        {
            var results = Context.GetReportAccessLog();

            return _mapper.Map<IEnumerable<ReportAccessLog>>(results);
        });

        public Task LogReportAccessAsync(GenerationDetails generationDetails, string ipAddress) => AsyncHelper.Async(() =>
        {
            Context.SaveReportAccessLog(ipAddress, generationDetails.StoredProcedure, generationDetails.SelectionId);
        });

        public Task<IEnumerable<ServerReport>> GetServerReportsAsync() => AsyncHelper.Async(() =>
        {
            var reports = Context.GetServerReports();

            return _mapper.Map<IEnumerable<ServerReport>>(reports);
        });
    }
}
