/*
 * Wraps the obligation stored procedures as methods on the shared DataDBContext and sets how the
 * obligation tables and procedure result types map in the EF Core model. Write methods bind
 * parameters and run a procedure with Database.ExecuteSqlRaw. The save methods mark the id
 * parameter InputOutput so the procedure can hand back the id it used. Read methods run a
 * procedure through FromSqlRaw on a DbSet and materialize it with ToList. BuildObligationsModel
 * supplies the keyless result types and keys those calls depend on.
 */
using RENBEBEX.DAL.Entities.Obligations;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Obligations;
using RENBEBEX.DAL.Results.ScheduledTasks;
using System.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext
    {
        public int SaveObligation(int id, string name, DateTime issueDate, DateTime? reviewDate, string reference, int typeId, int issuingBodyId, string comment, int status, UpdateUserId updateUserId, int? udfGroupId)
        {
            var pId = CreateSqlParameter("@plObligationID", id, SqlDbType.Int);
            // InputOutput sends the caller's id in and lets the procedure overwrite it; the OUT
            // keyword in the SQL text is also needed, or T-SQL does not copy the procedure's value
            // back into the parameter.
            pId.Direction = ParameterDirection.InputOutput;
            var pName = CreateSqlParameter("psObligationName", name, SqlDbType.NVarChar);
            var pIssueDate = CreateSqlParameter("pdtObligationIssue", issueDate, SqlDbType.DateTime);
            var pReviewDate = CreateSqlParameter("pdtObligationReview", reviewDate, SqlDbType.DateTime);
            var pReference = CreateSqlParameter("psObligationReference", reference, SqlDbType.NVarChar);
            var pTypeId = CreateSqlParameter("plObligationTypeID", typeId, SqlDbType.Int);
            var pIssuingBodyId = CreateSqlParameter("plIssuingBodyID", issuingBodyId, SqlDbType.Int);
            var pComment = CreateSqlParameter("psObligationComment", comment, SqlDbType.NVarChar);
            var pStatus = CreateSqlParameter("plStatusID", status, SqlDbType.Int);
            // UpdateUserId is an enum, so the procedure receives its underlying number.
            var pUpdateUserId = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            var pUdfGroupId = CreateSqlParameter("plUDFGroupID", udfGroupId, SqlDbType.Int);

            // Placeholders are matched to parameters by name, so each name in the SQL text must
            // match one created above.
            Database.ExecuteSqlRaw("dbo.usp_Obligation_Save " +
                "@plObligationID OUT, " +
                "@psObligationName, " +
                "@pdtObligationIssue, " +
                " @pdtObligationReview, " +
                "@psObligationReference, " +
                "@plObligationTypeID, " +
                " @plIssuingBodyID, " +
                "@psObligationComment, " +
                "@plStatusID, " +
                "@plUpdateUserID, " +
                "@plUDFGroupID ", pId, pName, pIssueDate, pReviewDate, pReference, pTypeId, pIssuingBodyId, pComment, pStatus, pUpdateUserId, pUdfGroupId);


            // Value is read only after ExecuteSqlRaw has returned, and the cast expects an int, so
            // a DBNull left by the procedure would throw InvalidCastException.
            return (int)pId.Value;
        }

        public IEnumerable<tblObligation_Type> GetObligationTypesWithStatus(int statusId)
        {
            // EF Core turns each extra plain argument into a DbParameter named p0, p1 and so on in
            // argument order, so @p0 here is statusId.
            return tblObligation_Type.FromSqlRaw("dbo.usp_ObligationType_ListWithStatus @p0", statusId).ToList();
        }

        public tblObligation_Type GetObligationTypeByName(string name)
        {
            // ToList runs the procedure as written before FirstOrDefault, because EF Core cannot
            // compose further SQL around an EXEC; the result is null when no row comes back, and
            // only the first row is kept when several do.
            return tblObligation_Type.FromSqlRaw("dbo.usp_ObligationType_LoadByName @p0", name)
                    .ToList().FirstOrDefault();
        }

        public void UpdateObligationTypeStatus(int obligationTypeId, UpdateUserId userId, int statusId)
        {
            // The @p0, @p1, @p2 placeholders follow argument order, so swapping obligationTypeId,
            // userId or statusId changes which procedure parameter each one lands in.
            Database.ExecuteSqlRaw("dbo.usp_ObligationType_UpdateStatus @p0, @p1, @p2", obligationTypeId, (int)userId, statusId);
        }

        public int SaveObligationType(int id, string name, UpdateUserId updateUserId)
        {
            // Uses the same InputOutput plus OUT pattern as SaveObligation, so the returned value
            // is the id the procedure assigned or kept.
            var pId = CreateSqlParameter("plObligationTypeId", id, SqlDbType.Int);
            pId.Direction = ParameterDirection.InputOutput;
            var pName = CreateSqlParameter("psName", name, SqlDbType.NVarChar);
            var pUserId = CreateSqlParameter("plUpdateUserId", (int)updateUserId, SqlDbType.Int);

            Database.ExecuteSqlRaw("dbo.usp_ObligationType_Save @plObligationTypeId OUT, @psName, @plUpdateUserId", pId, pName, pUserId);

            return (int)pId.Value;
        }

        public IEnumerable<CheckObligationNameResult> CheckObligationName(string psCheck)
        {
            var pCheck = CreateSqlParameter("psCheck", psCheck, SqlDbType.NVarChar);

            // Rows are read through the ObligationName set as CheckObligationNameResult, which
            // BuildObligationsModel marks keyless.
            return ObligationName.FromSqlRaw("dbo.usp_Obligation_CheckName @psCheck", pCheck).ToList();
        }

        public void RemoveObligation(int? obligationID, UpdateUserId updateUserID)
        {
            // A null obligationID is passed to the procedure as is.
            var pID = CreateSqlParameter("plObligationID", obligationID, SqlDbType.Int);
            var pUserID = CreateSqlParameter("plUpdateUserID", (int)updateUserID, SqlDbType.Int);

            Database.ExecuteSqlRaw("dbo.usp_Obligation_Delete @plObligationID, @plUpdateUserID", pID, pUserID);
        }
    }

    public partial class DataDBContext : DbContext
    {
        /// <summary>
        /// Keyless entries let EF Core materialize procedure rows that have no primary key; such
        /// rows are never tracked or saved.
        /// </summary>
        private void BuildObligationsModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<CheckObligationNameResult>().HasNoKey();
            modelBuilder.Entity<ObligationFilterResult>().HasNoKey();
            modelBuilder.Entity<ObligationsConditionsLinkedToScheduledTaskResult>().HasNoKey();
            modelBuilder.Entity<sproc_Obligation_Condition_ListLinks_Result>().HasNoKey();
            modelBuilder.Entity<sproc_Obligation_Conditions_List_Result>().HasNoKey();
            modelBuilder.Entity<sproc_Obligation_ConditionsByType_List_Result>().HasNoKey();
            modelBuilder.Entity<sproc_Obligation_IssueAuthority_List_Result>().HasNoKey();
            modelBuilder.Entity<sproc_Obligation_Type_List_Result>().HasNoKey();
            modelBuilder.Entity<sproc_Obligations_List_Result>().HasNoKey();
            modelBuilder.Entity<sproc_WEB_ObligationTreeFetchAllNodes_Result>().HasNoKey();
            modelBuilder.Entity<sproc_Obligation_ConditionTypeAddToBusinessArea_Result>().HasNoKey();
            modelBuilder.Entity<sproc_Obligation_Policy_AddNew_Result>().HasNoKey();
            modelBuilder.Entity<sproc_Obligation_BusinessArea_AddNew_Result>().HasNoKey();
            modelBuilder.Entity<usp_Report_ObligationConditionBreakdown_Result>().HasNoKey();
            modelBuilder.Entity<CountObligationGroupsResult>().HasNoKey();

            modelBuilder.Entity<ObligationConditionThresholdRuleResult>().HasNoKey();
            modelBuilder.Entity<ObligationConditionMonitoringScheduleResult>().HasNoKey();
            modelBuilder.Entity<ObligationConditionScheduledTaskResult>().HasNoKey();
            modelBuilder.Entity<ObligationConditionActionPlanResult>().HasNoKey();

            // Link tables are keyed on the pair of ids, so a condition can link to a given action
            // plan at most once.
            modelBuilder.Entity<tblObligationCondition_ActionPlan>().HasKey(e => new { e.lConditionID, e.lActionPlanID });

            modelBuilder.Entity<tblObligationCondition_MonitoringSchedule>().HasKey(e => new { e.lConditionID, e.lMonitoringScheduleID });
            // HasTrigger tells EF Core the table has a database trigger, so SaveChanges avoids the
            // OUTPUT clause that SQL Server rejects on tables with triggers.
            modelBuilder.Entity<tblObligationCondition_MonitoringSchedule>().ToTable(tb => tb.HasTrigger("trigger"));

            modelBuilder.Entity<tblObligationCondition_ScheduledTask>().HasKey(e => new { e.lConditionID, e.lScheduledTaskID });
            modelBuilder.Entity<tblObligationCondition_ScheduledTask>().ToTable(tb => tb.HasTrigger("trigger"));

            modelBuilder.Entity<tblObligationCondition>().ToTable(tb => tb.HasTrigger("trigger"));

            // Each obligation owns its conditions through lObligationID.
            modelBuilder.Entity<tblObligation>().HasMany(e => e.tblObligationCondition).WithOne(e => e.tblObligation).HasForeignKey(e => e.lObligationID);
            modelBuilder.Entity<tblObligation>().ToTable(tb => tb.HasTrigger("trigger"));

            modelBuilder.Entity<tblObligationConditionType>().HasMany(e => e.tblObligationConditions).WithOne(e => e.tblObligationConditionType).HasForeignKey(e => e.lObligationConditionTypeID);

            // Group membership rows need an obligation, and NoAction means no cascade delete is
            // set up, so the database refuses to delete an obligation that still has group rows.
            modelBuilder.Entity<tblObligation>().HasMany(e => e.tblObligationGroup_Obligation).WithOne(e => e.tblObligation).IsRequired()
                .HasForeignKey(e => e.lObligationId)
                .OnDelete(DeleteBehavior.NoAction);

            // This configures the obligation-to-condition link a second time; the later call makes
            // the foreign key required and turns off cascading delete, so an obligation with
            // conditions cannot be removed until they are gone.
            modelBuilder.Entity<tblObligation>().HasMany(e => e.tblObligationCondition).WithOne(e => e.tblObligation).IsRequired()
                .OnDelete(DeleteBehavior.NoAction)
                .HasForeignKey(e => e.lObligationID);

            // Documents point at their obligation through lObligationId, again without cascading
            // delete.
            modelBuilder.Entity<tblObligation>()
                .HasMany(e => e.tblObligation_Document)
                .WithOne(e => e.Obligation)
                .HasForeignKey(e => e.lObligationId)
                .OnDelete(DeleteBehavior.NoAction);

            // Every obligation must reference an issuing authority through lIssuingBodyID, and an
            // authority that still has obligations cannot be deleted by cascade.
            modelBuilder.Entity<tblIssuingAuthority>().HasMany(e => e.tblObligations).WithOne(e => e.tblIssuingAuthority).IsRequired()
                .HasForeignKey(e => e.lIssuingBodyID)
                .OnDelete(DeleteBehavior.NoAction);
            modelBuilder.Entity<tblIssuingAuthority>().ToTable(tb => tb.HasTrigger("trigger"));

            // Every obligation must reference a type through lObligationTypeID, and a type in use
            // cannot be deleted by cascade.
            modelBuilder.Entity<tblObligation_Type>().HasMany(e => e.tblObligations).WithOne(e => e.tblObligation_Type).IsRequired()
                .HasForeignKey(e => e.lObligationTypeID)
                .OnDelete(DeleteBehavior.NoAction);
            modelBuilder.Entity<tblObligation_Type>().ToTable(tb => tb.HasTrigger("trigger"));

            // Membership rows need a group as well as an obligation, so each row joins exactly one
            // of each.
            modelBuilder.Entity<tblObligationGroup>().HasMany(e => e.tblObligationGroup_Obligation).WithOne(e => e.tblObligationGroup).IsRequired()
                .HasForeignKey(e => e.lObligationGroupId)
                .OnDelete(DeleteBehavior.NoAction);

            // The threshold table is flagged for triggers like the other condition tables.
            modelBuilder.Entity<tblObligationCondition_Threshold>().ToTable(tb => tb.HasTrigger("trigger"));
        }

    }
}
