/*
 * Exposes stored-procedure calls for calculation roots and children, the general calculation list,
 * loading a single calculation, the calculation run order, the calculation log and audit history.
 * Queries run FromSqlRaw on the DbSets declared here and then ToList, while order changes use
 * Database.ExecuteSqlRaw. CalculationGroupSamplePointResults is declared here but is also read by
 * the calculation-group methods in another part of the same partial class.
 */
using System.Data;
using RENBEBEX.DAL.Results.Calculations;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Objects;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        #region <Calc Roots & Children>
        public DbSet<usp_CalcRoot_ListRoots_Result> CalcRootRoots { get; set; }
        public DbSet<usp_CalcRoot_ListChildren_Result> CalcRootChildren { get; set; }
        public DbSet<RunCalculationResult> RunCalculation { get; set; }

        public IEnumerable<usp_CalcRoot_ListChildren_Result> usp_CalcRoot_ListChildren(long? DataPointId, string culture)
        {
            // DataPointId is nullable and sent as BigInt; the call text references @dataPointId
            // and @sCulture, so these parameter names must stay in step with it.
            SqlParameter paramDataPointId = CreateSqlParameter("dataPointId", DataPointId, SqlDbType.BigInt);
            SqlParameter paramCulture = CreateSqlParameter("sCulture", culture, SqlDbType.NVarChar);
            return CalcRootChildren.FromSqlRaw("dbo.usp_CalcRoot_ListChildren @dataPointId, @sCulture", paramDataPointId, paramCulture).ToList();
        }
        public IEnumerable<usp_CalcRoot_ListRoots_Result> usp_CalcRoot_ListRoots(long? DataPointId, string culture)
        {
            SqlParameter paramDataPointId = CreateSqlParameter("dataPointId", DataPointId, SqlDbType.BigInt);
            SqlParameter paramCulture = CreateSqlParameter("sCulture", culture, SqlDbType.NVarChar);

            // Takes the same parameters as usp_CalcRoot_ListChildren, but the rows come from the
            // roots procedure into CalcRootRoots.
            return CalcRootRoots.FromSqlRaw("dbo.usp_CalcRoot_ListRoots @dataPointId, @sCulture", paramDataPointId, paramCulture).ToList();
        }
        #endregion
        #region <General Calculations>
        public DbSet<GeneralCalculation> GeneralCalculations { get; set; }

        public IEnumerable<GeneralCalculation> GetGeneralCalculations(int status)
        {
            // The status value is the only argument and binds to @p0 of the listing procedure.
            return GeneralCalculations.FromSqlRaw("dbo.usp_Calc_Generic_ListDeleted @p0", status).ToList();
        }
        #endregion
        #region <Main Calculation Form>
        public DbSet<CalculationLogResult> CalculationLogResults { get; set; }
        public DbSet<CalculationResult> CalculationResults { get; set; }
        public DbSet<CalculationOrderResult> CalculationOrdering { get; set; }
        public DbSet<FindCalculationOrderResult> FindCalculationOrderResults { get; set; }

        public CalculationResult GetCalculation(int calculationId, string currentCulture)
        {
            // ToList runs the procedure before FirstOrDefault; calling FirstOrDefault on the query
            // itself would make EF try to compose SQL around the EXEC, which SQL Server rejects.
            // No rows yields null.
            return CalculationResults.FromSqlRaw("dbo.usp_Calc_Load @p0, @p1", calculationId, currentCulture).ToList().FirstOrDefault();
        }
        public IEnumerable<CalculationOrderResult> GetCalculationOrdering()
        {
            return CalculationOrdering.FromSqlRaw("dbo.usp_CalcOrder_List").ToList();
        }
        public void SaveCalculationOrder(int order, int calculationId, int calculationType)
        {
            // Positional binding sends order first, then calculationType, then calculationId,
            // which differs from this method's parameter order.
            Database.ExecuteSqlRaw("dbo.usp_CalcOrder_Save @p0, @p1, @p2", order, calculationType, calculationId);
        }
        public FindCalculationOrderResult FindCalculationOrder(int calculationId, int calculationTypeId)
        {
            // Gives null when the procedure returns no rows, and keeps only the first row if it
            // returns several.
            return FindCalculationOrderResults.FromSqlRaw("dbo.usp_CalcOrder_FindCalcInOrder @p0, @p1", calculationId, calculationTypeId).ToList().FirstOrDefault();
        }
        public void AddCalculationOrder(int calculationId, int calculationTypeId)
        {
            Database.ExecuteSqlRaw("dbo.usp_CalcOrder_AddCalcToOrder @p0, @p1", calculationId, calculationTypeId);
        }
        public void DeleteCalculationOrder(int calculationId, int calculationTypeId)
        {
            Database.ExecuteSqlRaw("dbo.usp_CalcOrder_DeleteCalcFromOrder @p0, @p1", calculationId, calculationTypeId);
        }
        public IEnumerable<CalculationLogResult> GetCalculationLog(int userId, int? calculationTypeId, int calculationId, int dateFilter, DateTime startDate, DateTime endDate, int startRow, int endRow)
        {
            SqlParameter paramUserId = CreateSqlParameter("plUserId", userId, SqlDbType.Int);
            SqlParameter paramCalculationTypeId = CreateSqlParameter("plCalcType", calculationTypeId, SqlDbType.Int);
            SqlParameter paramCalculationGroupId = CreateSqlParameter("plObjectID", calculationId, SqlDbType.Int);
            // dateFilter is sent as TinyInt and must fit in 0–255.
            SqlParameter paramDateFilterType = CreateSqlParameter("pyDateFilterType", dateFilter, SqlDbType.TinyInt);
            SqlParameter paramStartDate = CreateSqlParameter("pdtStart", startDate, SqlDbType.DateTime);
            SqlParameter paramEndDate = CreateSqlParameter("pdtEnd", endDate, SqlDbType.DateTime);
            // startRow and endRow bind to @start and @end and limit the call to one batch of log
            // rows; both dates are sent as DateTime.
            SqlParameter paramStartRow = CreateSqlParameter("start", startRow, SqlDbType.Int);
            SqlParameter paramEndRow = CreateSqlParameter("end", endRow, SqlDbType.Int);

            return CalculationLogResults.FromSqlRaw("dbo.usp_CalculationLog_FilteredBatchList @plUserID, @plCalcType, @plObjectID, @pyDateFilterType, @pdtStart, @pdtEnd, @start, @end",
               paramUserId, paramCalculationTypeId, paramCalculationGroupId, paramDateFilterType, paramStartDate, paramEndDate, paramStartRow, paramEndRow).ToList();
        }
        /// <summary>
        /// Read by GetCalculationGroupsAndSamplePointsForCalculation; its entity type is registered
        /// as keyless in BuildCalculationGroupsModel.
        /// </summary>
        public DbSet<CalculationGroupSamplePointResult> CalculationGroupSamplePointResults { get; set; }

        public IEnumerable<AuditHistoryResult> GetAuditHistoryCalculation(int calculationId, string culture)
        {
            // calculationId and culture bind to @p0 and @p1 of the history procedure, and every
            // returned row is buffered.
            return AuditHistory.FromSqlRaw("dbo.usp_Calc_ListHistoryAudit @p0, @p1", calculationId, culture).ToList();
        }
        #endregion
    }
}
