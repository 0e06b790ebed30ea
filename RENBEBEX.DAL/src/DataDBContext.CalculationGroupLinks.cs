/*
 * Wraps the calculation-group stored procedures as methods of the shared database context. Reads
 * run FromSqlRaw over keyless result sets and are buffered with ToList, while writes go through
 * Database.ExecuteSqlRaw and return nothing unless the procedure reports an id. Plain values after
 * the SQL text bind by position to @p0, @p1 and so on, whereas SqlParameter objects bind by the
 * names written in the call text. BuildCalculationGroupsModel registers the result types read here
 * as keyless, and CalculationGroupSamplePointResults is declared in another part of this partial
 * class.
 */
using System.Data;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Calculations;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        public IEnumerable<CalculationGroupsForSamplePointResult> GetCalculationGroupsForSamplePoint(int samplePointId)
        {
            SqlParameter paramSamplePointId = CreateSqlParameter("plSPTID", samplePointId, SqlDbType.Int);
            // ToList runs the procedure immediately and buffers every row, so the returned list no
            // longer depends on the query; no rows gives an empty list, not null.
            return CalculationGroupsForSamplePoint.FromSqlRaw("dbo.usp_CalcGroup_ListCGForSPT @plSPTID", paramSamplePointId).ToList();
        }
        public IEnumerable<CalculationGroupSamplePointGroupResult> GetSamplePointGroupsForCalculationGroup(int groupId)
        {
            return CalculationGroupSamplePointGroupResults.FromSqlRaw("dbo.usp_CalcGroup_ListGroups @p0", groupId).ToList();
        }
        public void AddSamplePointGroupForCalculationGroup(int groupId, int samplePointGroupId)
        {
            // groupId binds to @p0 and samplePointGroupId to @p1, so the argument order must match
            // the procedure's parameter order.
            Database.ExecuteSqlRaw("dbo.usp_CalcGroup_AddGroup @p0, @p1", groupId, samplePointGroupId);
        }
        public void RemoveSamplePointGroupForCalculationGroup(int groupId, int samplePointGroupId)
        {
            Database.ExecuteSqlRaw("dbo.usp_CalcGroup_RemoveGroup @p0, @p1", groupId, samplePointGroupId);
        }
        public int SaveCalculationGroup(int id, string longName, string shortName, UpdateUserId updateUserId, string comment, int resultSamplePointId)
        {
            SqlParameter paramId = CreateSqlParameter("@plCalcGroupID", id, SqlDbType.Int);
            // InputOutput lets the procedure read the passed id and also overwrite it, and the OUT
            // marker in the call text makes the new value flow back into paramId after execution.
            paramId.Direction = ParameterDirection.InputOutput;

            var paramLong = CreateSqlParameter("@psLongName", longName, SqlDbType.NVarChar);
            var paramShort = CreateSqlParameter("@psShortName", shortName, SqlDbType.NVarChar);
            var paramUpdateUserId = CreateSqlParameter("@plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            var paramComment = CreateSqlParameter("@psComment", comment, SqlDbType.NVarChar);
            var paramResultSamplePointId = CreateSqlParameter("@plResultLocationSPTID", resultSamplePointId, SqlDbType.Int);

            Database.ExecuteSqlRaw("dbo.usp_CalcGroup_Save @plCalcGroupID OUT, @psLongName, @psShortName, @plUpdateUserID, @psComment, @plResultLocationSPTID",
                paramId, paramLong, paramShort, paramUpdateUserId, paramComment, paramResultSamplePointId);

            // Reads the id the procedure wrote back; the cast throws if the output is left null or
            // DBNull instead of an integer.
            return (int)paramId.Value;
        }
        public void UpdateCalculationGroupStatus(int calculationGroupId, UpdateUserId updateUserId, int statusId)
        {
            SqlParameter paramGroupId = CreateSqlParameter("plCalcGroupID", calculationGroupId, SqlDbType.Int);
            SqlParameter paramUpdateUserId = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            // Sent as TinyInt, so statusId must lie in 0–255 or the conversion fails when the
            // command runs.
            SqlParameter paramStatusId = CreateSqlParameter("plStatusID", statusId, SqlDbType.TinyInt);

            // Status changes go through the group delete procedure, which receives the new status
            // together with the user id.
            Database.ExecuteSqlRaw("dbo.usp_CalcGroup_Delete @plCalcGroupID, @plUpdateUserID, @plStatusID",
                paramGroupId, paramUpdateUserId, paramStatusId);
        }
        public IEnumerable<CalculationGroupSamplePointResult> GetCalculationGroupsAndSamplePointsForCalculation(int calculationId, int calculationTypeId)
        {
            return CalculationGroupSamplePointResults.FromSqlRaw("dbo.usp_CalcAgg_ListCGSPTAssigned @p0, @p1", calculationId, calculationTypeId).ToList();
        }
        public void RemoveAllCalculationGroupLinks(int calculationId, int calculationTypeId)
        {
            // Clears every link for this calculation id and type pair, while
            // AddCalculationGroupLink adds links one at a time.
            Database.ExecuteSqlRaw("dbo.sp_CalcGroup_DeleteAllGroupForCalc @p0, @p1", calculationId, calculationTypeId);
        }
        public void AddCalculationGroupLink(int calculationId, int calculationTypeId, bool isCalculationGroup, int samplePointOrCalculationGroupId)
        {
            Database.ExecuteSqlRaw("dbo.sp_CalcGroup_AddGroupForCalc @p0, @p1, @p2, @p3",
                                             calculationId, calculationTypeId, isCalculationGroup, samplePointOrCalculationGroupId);
        }
        #region ModelBuilders calculation groups
        private void BuildCalculationGroupsModel(ModelBuilder modelBuilder)
        {
            // Keyless registration lets EF materialise procedure rows that have no primary key;
            // such entities are never change-tracked, so they serve reads only.
            modelBuilder.Entity<CalculationGroupsForSamplePointResult>().HasNoKey();
            modelBuilder.Entity<CalculationGroupSamplePointGroupResult>().HasNoKey();
            modelBuilder.Entity<CalculationGroupResult>().HasNoKey();
            modelBuilder.Entity<DeletedCalculationGroupResult>().HasNoKey();
            modelBuilder.Entity<CalculationGroupSamplePointResult>().HasNoKey();
        }
        #endregion
    }
}
