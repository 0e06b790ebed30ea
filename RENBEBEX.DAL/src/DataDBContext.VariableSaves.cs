/*
 * Writes variable, unit, group-suite and variable-option data through SQL Server stored
 * procedures, and configures the keyless result types that variable queries read back. Each write
 * method builds SqlParameter objects with CreateSqlParameter and runs one EXEC statement through
 * Database.ExecuteSqlRaw. The two save methods send an ID in an InputOutput parameter and return
 * the value the procedure writes back into it. BuildVariablesModel runs as model configuration
 * rather than on a call path. None of these methods starts a transaction, so a clear followed by
 * adds runs as separate commands unless the caller wraps them in one.
 */
using RENBEBEX.DAL.Entities.Variables;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System;
using System.Data;
using System.Globalization;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        #region Variables Entities

        public int SaveVariable(
            int variableId,
            string psLongName,
            string psShortName,
            Enums.UpdateUserId plUpdateUserID,
            double? pdLessThanMultiplier,
            double? pdPhysicalMin,
            double? pdPhysicalMax,
            int? plUnitID,
            int? plDecimalPlaces,
            string psComment,
            string psCASNumber,
            string psUDF1,
            string psUDF2,
            string psUDF3,
            string psUDF4,
            string psUDF5,
            bool pbKey,
            int? plVariableTypeID,
            string sColour,
            string fieldInstruction)
        {
            // The ID goes both ways: it is sent with the call, and the procedure's value replaces
            // it once ExecuteSqlRaw returns.
            var plVariableIDParam = CreateSqlParameter("plVariableID", variableId, SqlDbType.Int);
            // Without InputOutput, the value written by the procedure would not be copied back
            // into plVariableIDParam.Value, and the return below would just echo the input.
            plVariableIDParam.Direction = ParameterDirection.InputOutput;
            var psLongNameParam = CreateSqlParameter("psLongName", psLongName, SqlDbType.NVarChar);
            var psShortParam = CreateSqlParameter("psShortName", psShortName, SqlDbType.NVarChar);
            // The enum is cast to its underlying int, because the procedure parameter is typed
            // SqlDbType.Int.
            var plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)plUpdateUserID, SqlDbType.Int);
            var pdLessThanMultiplierParam = CreateSqlParameter("pdLessThanMultiplier", pdLessThanMultiplier, SqlDbType.Float);
            var pdPhysicalMinParam = CreateSqlParameter("pdPhysicalMin", pdPhysicalMin, SqlDbType.Float);
            var pdPhysicalMaxParam = CreateSqlParameter("pdPhysicalMax", pdPhysicalMax, SqlDbType.Float);
            var plUnitIDParam = CreateSqlParameter("plUnitID", plUnitID, SqlDbType.Int);
            var plDecimalPlacesParam = CreateSqlParameter("plDecimalPlaces", plDecimalPlaces, SqlDbType.Int);
            var psCommentParam = CreateSqlParameter("psComment", psComment, SqlDbType.NVarChar);
            var psCASNumberParam = CreateSqlParameter("psCASNumber", psCASNumber, SqlDbType.NVarChar);
            var psUDF1Param = CreateSqlParameter("psUDF1", psUDF1, SqlDbType.NVarChar);
            var psUDF2Param = CreateSqlParameter("psUDF2", psUDF2, SqlDbType.NVarChar);
            var psUDF3Param = CreateSqlParameter("psUDF3", psUDF3, SqlDbType.NVarChar);
            var psUDF4Param = CreateSqlParameter("psUDF4", psUDF4, SqlDbType.NVarChar);
            var psUDF5Param = CreateSqlParameter("psUDF5", psUDF5, SqlDbType.NVarChar);
            var pbKeyParam = CreateSqlParameter("pbKey", pbKey, SqlDbType.Bit);
            var plVariableTypeIDParam = CreateSqlParameter("plVariableTypeID", plVariableTypeID, SqlDbType.Int);
            var sColourParam = CreateSqlParameter("sColour", sColour, SqlDbType.NVarChar);
            var psFieldInstructionParam = CreateSqlParameter("psFieldInstruction", fieldInstruction, SqlDbType.NVarChar);

#pragma warning disable EF1000
            // Arguments are passed to the procedure by position, so the order of the @names in
            // this string must match the procedure's declared parameter order. The order of the
            // SqlParameter array does not matter, because each placeholder is matched by name. The
            // command text is a constant, and every value goes through a parameter.
            Database.ExecuteSqlRaw("dbo.sp_SaveVariable @plVariableID out, @psLongName, @psShortName, @plUpdateUserID, @pdLessThanMultiplier, @pdPhysicalMin, @pdPhysicalMax, @plUnitID, @plDecimalPlaces,@psComment, @psCASNumber, @psUDF1, @psUDF2, @psUDF3, @psUDF4, @psUDF5, @pbKey, @plVariableTypeID,@sColour, @psFieldInstruction",
                plVariableIDParam, psLongNameParam, psShortParam, plUpdateUserIDParam, pdLessThanMultiplierParam,
                pdPhysicalMinParam, pdPhysicalMaxParam, plUnitIDParam, plDecimalPlacesParam, psCommentParam, psCASNumberParam, psUDF1Param,
                psUDF2Param, psUDF3Param, psUDF4Param, psUDF5Param, pbKeyParam, plVariableTypeIDParam, sColourParam, psFieldInstructionParam);
#pragma warning restore EF1000

            // The parameter is read only after the command has finished. A NULL written back by
            // the procedure arrives as DBNull, which Convert.ToInt32 rejects with an
            // InvalidCastException rather than turning into 0.
            return Convert.ToInt32(plVariableIDParam.Value, CultureInfo.InvariantCulture);
        }



        //MP5FAQ 22719 Unit creation
        public int SaveUnit(int unitId, string name, Enums.UpdateUserId userId)
        {
            // This follows the same in/out ID pattern as SaveVariable: unitId is sent, and
            // whatever dbo.sp_AddUnit assigns comes back in this parameter.
            var unitIdParam = CreateSqlParameter("plUnitID", unitId, SqlDbType.Int);
            unitIdParam.Direction = ParameterDirection.InputOutput;
            var nameParam = CreateSqlParameter("psUnit", name, SqlDbType.NVarChar);
            var userIdParam = CreateSqlParameter("plUpdateUserID", (int)userId, SqlDbType.Int);

#pragma warning disable EF1000
            // The positional order is ID, unit name, user, matching the procedure's parameter
            // list.
            Database.ExecuteSqlRaw("dbo.sp_AddUnit @plUnitID out, @psUnit, @plUpdateUserID",
                unitIdParam, nameParam, userIdParam);
#pragma warning restore EF1000

            // Returns the unit ID written back by the procedure, read with the invariant culture.
            return Convert.ToInt32(unitIdParam.Value, CultureInfo.InvariantCulture);
        }


        //Update Suites - Variable Manager
        public void sproc_WEB_GroupSuite_Add(int? groupID, int? suiteID)
        {
            // Both IDs are nullable and are forwarded as they are, so any handling of null is left
            // to the procedure. Nothing is returned, and no row count is checked.
            SqlParameter groupIdParam = CreateSqlParameter("GroupID", groupID, SqlDbType.Int);
            SqlParameter suiteIdParam = CreateSqlParameter("SuiteID", suiteID, SqlDbType.Int);

#pragma warning disable EF1000 // Possible SQL injection vulnerability.
            Database.ExecuteSqlRaw("dbo.sproc_WEB_GroupSuite_Add @GroupID, @SuiteID",
                groupIdParam, suiteIdParam);
#pragma warning restore EF1000 // Possible SQL injection vulnerability.
        }
        /// <summary>
        /// This is the mirror of sproc_WEB_GroupSuite_Add, with the same two parameters. Only the
        /// procedure it calls differs.
        /// </summary>
        public void sproc_WEB_GroupSuite_Remove(int? groupID, int? suiteID)
        {
            SqlParameter groupIdParam = CreateSqlParameter("GroupID", groupID, SqlDbType.Int);
            SqlParameter suiteIdParam = CreateSqlParameter("SuiteID", suiteID, SqlDbType.Int);

#pragma warning disable EF1000 // Possible SQL injection vulnerability.
            Database.ExecuteSqlRaw("dbo.sproc_WEB_GroupSuite_Remove @GroupID, @SuiteID",
                groupIdParam, suiteIdParam);
#pragma warning restore EF1000 // Possible SQL injection vulnerability.
        }


        /// <summary>
        /// Adds one option text for a variable. Together with the composite key configured below, a
        /// second identical text for the same variable cannot exist as two tracked entities.
        /// </summary>
        public void AddVariableOption(int? lVariableID, string sOptionText)
        {
            SqlParameter lVariableIdParam = CreateSqlParameter("lVariableID", lVariableID, SqlDbType.Int);
            SqlParameter sOptionTextParam = CreateSqlParameter("sOptionText", sOptionText, SqlDbType.NVarChar);

#pragma warning disable EF1000 // Possible SQL injection vulnerability.
            Database.ExecuteSqlRaw("dbo.usp_VariableOptions_Add @lVariableID, @sOptionText",
                lVariableIdParam, sOptionTextParam);
#pragma warning restore EF1000 // Possible SQL injection vulnerability.


        }
        /// <summary>
        /// Clears the options of one variable through a single procedure call. To replace a
        /// variable's list, callers run this before AddVariableOption.
        /// </summary>
        public void ClearVariableOptions(int? lVariableID)
        {
            SqlParameter lVariableIdParam = CreateSqlParameter("lVariableID", lVariableID, SqlDbType.Int);
#pragma warning disable EF1000 // Possible SQL injection vulnerability.
            Database.ExecuteSqlRaw("dbo.usp_VariableOptions_Clear @lVariableID",
                lVariableIdParam);
#pragma warning restore EF1000 // Possible SQL injection vulnerability.

        }

        // This is for ef entities that do not have key, but retrieved from functions or stored procedures
        private void BuildVariablesModel(ModelBuilder modelBuilder)
        {
            // Each HasNoKey call lets EF Core build instances of that type from query or procedure
            // results, while never tracking or saving them.
            modelBuilder.Entity<Results.Variables.CheckUnitNameResult>().HasNoKey();
            modelBuilder.Entity<Results.Variables.DeletedVariableResult>().HasNoKey();
            modelBuilder.Entity<Results.Variables.DeletedVariableSuiteResult>().HasNoKey();
            modelBuilder.Entity<Results.Variables.VariableIdResult>().HasNoKey();
            modelBuilder.Entity<Results.Variables.GetVariableWithStatusResult>().HasNoKey();
            modelBuilder.Entity<Results.Variables.GetVariableSuiteWithStatusResult>().HasNoKey();
            modelBuilder.Entity<Results.Variables.ResolveVariableResult>().HasNoKey();
            modelBuilder.Entity<Results.Variables.sp_ListVariable_Result>().HasNoKey();
            modelBuilder.Entity<Results.Variables.sp_ListVariableBySelectedSuitesExceptNotSelected_Result>().HasNoKey();
            modelBuilder.Entity<Results.Variables.sp_ListVariableBySuiteSelectionOrder_Result>().HasNoKey();
            modelBuilder.Entity<Results.Variables.sp_LoadSuite_Result>().HasNoKey();
            modelBuilder.Entity<Results.Variables.LoadVariableResult>().HasNoKey();
            modelBuilder.Entity<Results.Variables.sproc_WEB_GroupSuite_List_Result>().HasNoKey();
            modelBuilder.Entity<Results.Variables.sproc_WEB_GroupSuite_ListFree_Result>().HasNoKey();
            modelBuilder.Entity<Results.Variables.VariableOptionsListResult>().HasNoKey();
            modelBuilder.Entity<Results.Variables.UnitResult>().HasNoKey();
            modelBuilder.Entity<Results.Variables.usp_Lists_SuiteVariablesForUser_Result>().HasNoKey();
            modelBuilder.Entity<Results.Variables.usp_Lists_Variables_Result>().HasNoKey();
            modelBuilder.Entity<Results.Variables.usp_Lists_VariablesForUser_Result>().HasNoKey();
            modelBuilder.Entity<Results.Variables.usp_Suite_ListSelected_Result>().HasNoKey();
            modelBuilder.Entity<Results.Variables.usp_Variable_ListSelected_Result>().HasNoKey();
            modelBuilder.Entity<Results.Variables.VariableCheckNameResult>().HasNoKey();
            modelBuilder.Entity<Results.Variables.VariableSuiteForVariableResult>().HasNoKey();
            modelBuilder.Entity<Results.Variables.VariableSuiteListResult>().HasNoKey();

            // Options have no single ID column, so an entity is identified by the pair of variable
            // ID and option text.
            modelBuilder.Entity<tblWeb_MDE_VariableOptions>().HasKey(e => new
            {
                e.lVariableID,
                e.sOptionText
            });
        }

        #endregion
    }
}
