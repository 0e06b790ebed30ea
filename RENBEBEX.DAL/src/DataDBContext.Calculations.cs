#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.DAL.Results.Calculations;
using RENBEBEX.DAL.Results.Datums;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

#endregion

namespace RENBEBEX.DAL;

/// <summary>
///     Entity Framework database context for the application database.
/// </summary>
public partial class DataDBContext : Microsoft.EntityFrameworkCore.DbContext
{
    #region Methods

    /// <summary>
    ///     Adds a calculation to a sample point.
    /// </summary>
    /// <param name="samplePointId">The sample point identifier.</param>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <param name="calculationTypeId">The calculation type identifier.</param>
    public void AddCalculationToSamplePoint(int samplePointId, int calculationId, int calculationTypeId)
    {
        // The sign is dropped, so -12 and 12 both link calculation 12.
        SqlParameter calcId = CreateSqlParameter(@"plCalcID", Math.Abs(calculationId), System.Data.SqlDbType.Int);
        // TinyInt limits the calculation type to 0 to 255.
        SqlParameter calcType = CreateSqlParameter(@"pyCalcType", calculationTypeId, System.Data.SqlDbType.TinyInt);
        // This is always false, so this method links a single calculation.
        // AddCalculationGroupToSamplePoint links groups through a different procedure.
        SqlParameter group = CreateSqlParameter(@"pbCalcGroup", false, System.Data.SqlDbType.Bit);
        SqlParameter sptId = CreateSqlParameter(@"plSPTGroupID", samplePointId, System.Data.SqlDbType.Int);

        // The arguments are matched by position, so this order must follow the procedure's
        // parameter order.
        Database.ExecuteSqlRaw(@"dbo.sp_CalcGroup_AddGroupForCalc @plCalcID, @pyCalcType, @pbCalcGroup, @plSPTGroupID", calcId, calcType, group, sptId);
    }

    /// <summary>
    ///     Adds a calculation group to a sample point.
    /// </summary>
    /// <param name="samplePointId">The sample point identifier.</param>
    /// <param name="calculationGroupId">The calculation group identifier.</param>
    public void AddCalculationGroupToSamplePoint(int samplePointId, int calculationGroupId)
    {
        SqlParameter calcGroupId = CreateSqlParameter(@"plCalcGroupID", calculationGroupId, System.Data.SqlDbType.Int);
        SqlParameter sptId = CreateSqlParameter(@"plSamplePointID", samplePointId, System.Data.SqlDbType.Int);

        Database.ExecuteSqlRaw(@"dbo.usp_CalcGroup_AddSPTToGroup @plCalcGroupID, @plSamplePointID", calcGroupId, sptId);
    }

    /// <summary>
    ///     Configures the model for calculations.
    /// </summary>
    /// <param name="modelBuilder">The model builder.</param>
    private void BuildCalculationsModel(Microsoft.EntityFrameworkCore.ModelBuilder modelBuilder)
    {
        // Every result type is keyless because it only holds rows returned by stored procedures.
        // EF Core reads them but does not track or save them.
        modelBuilder.Entity<DAL.Results.Calculations.CalculationsForSamplePointResult>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.CalculationSamplePointGroupResult>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.CalculationSuiteResult>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.CalculationVariableResult>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.CalculationDataSourceResult>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.CalculationSampleTypeResult>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.CalculationVariableSuiteResult>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.CalculationResult>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.CalculationParameterValueResult>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.CalcListResult>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.CalculationLogResult>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.usp_CalcRoot_ListChildren_Result>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.usp_CalcRoot_ListRoots_Result>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.CalculationOrderResult>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.FindCalculationOrderResult>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.RunCalculationResult>().HasNoKey();
        modelBuilder.Entity<DAL.Results.Calculations.GeneralCalculation>().HasNoKey();
    }

    /// <summary>
    ///     Gets or sets the calc list.
    /// </summary>
    /// <value>
    ///     The calc list.
    /// </value>
    public Microsoft.EntityFrameworkCore.DbSet<CalcListResult> CalcList { get; set; }

    /// <summary>
    ///     Gets or sets the calculations for sample point.
    /// </summary>
    /// <value>
    ///     The calculations for sample point.
    /// </value>
    public Microsoft.EntityFrameworkCore.DbSet<CalculationsForSamplePointResult> CalculationsForSamplePoint { get; set; }

    /// <summary>
    ///     Gets or sets the calculation sample point group results.
    /// </summary>
    /// <value>
    ///     The calculation sample point group results.
    /// </value>
    public Microsoft.EntityFrameworkCore.DbSet<CalculationSamplePointGroupResult> CalculationSamplePointGroupResults { get; set; }

    /// <summary>
    ///     Gets or sets the calculation variable results.
    /// </summary>
    /// <value>
    ///     The calculation variable results.
    /// </value>
    public Microsoft.EntityFrameworkCore.DbSet<CalculationVariableResult> CalculationVariableResults { get; set; }

    /// <summary>
    ///     Gets or sets the calculation variable suite results.
    /// </summary>
    /// <value>
    ///     The calculation variable suite results.
    /// </value>
    public Microsoft.EntityFrameworkCore.DbSet<CalculationVariableSuiteResult> CalculationVariableSuiteResults { get; set; }

    /// <summary>
    ///     Gets or sets the calculation data source results.
    /// </summary>
    /// <value>
    ///     The calculation data source results.
    /// </value>
    public Microsoft.EntityFrameworkCore.DbSet<CalculationDataSourceResult> CalculationDataSourceResults { get; set; }

    /// <summary>
    ///     Gets or sets the calculation sample type results.
    /// </summary>
    /// <value>
    ///     The calculation sample type results.
    /// </value>
    public Microsoft.EntityFrameworkCore.DbSet<CalculationSampleTypeResult> CalculationSampleTypeResults { get; set; }

    /// <summary>
    ///     Gets or sets the data.
    /// </summary>
    /// <value>
    ///     The data.
    /// </value>
    public Microsoft.EntityFrameworkCore.DbSet<sproc_WEB_LoadData_Result> Data { get; set; }

    /// <summary>
    ///     Saves a calculation.
    /// </summary>
    /// <param name="id">The calculation identifier.</param>
    /// <param name="name">The calculation name.</param>
    /// <param name="displayText">The calculation display text.</param>
    /// <param name="encodedText">The calculation encoded text.</param>
    /// <param name="variableResultId">The variable result identifier.</param>
    /// <param name="isActive">if set to <c>true</c> [is active].</param>
    /// <param name="dateFrom">The date from.</param>
    /// <param name="dateTo">The date to.</param>
    /// <param name="cycle">The cycle.</param>
    /// <param name="cycleFrom">The cycle from.</param>
    /// <param name="cycleTo">The cycle to.</param>
    /// <param name="sourceId">The source identifier.</param>
    /// <param name="updateUserId">The update user identifier.</param>
    /// <param name="resultLocationId">The result location identifier.</param>
    /// <param name="description">The description.</param>
    /// <param name="calculationType">Type of the calculation.</param>
    /// <param name="decimalPlaces">The decimal places.</param>
    /// <param name="addPrefix">if set to <c>true</c> [add prefix].</param>
    /// <param name="detectionLimit">The detection limit.</param>
    /// <param name="customAllSamplePoints">if set to <c>true</c> [custom all sample points].</param>
    /// <param name="customAllVariables">if set to <c>true</c> [custom all variables].</param>
    /// <param name="customCalculationTypeId">The custom calculation type identifier.</param>
    /// <param name="targetSampleTypeId">The target sample type identifier.</param>
    /// <param name="keyVariable">The key variable.</param>
    /// <param name="customAllSampleTypes">if set to <c>true</c> [custom all sample types].</param>
    /// <param name="customAllSources">if set to <c>true</c> [custom all sources].</param>
    /// <param name="copyAnalysisDate">if set to <c>true</c> [copy analysis date].</param>
    /// <param name="copyChanged">if set to <c>true</c> [copy changed].</param>
    /// <param name="copyComment">if set to <c>true</c> [copy comment].</param>
    /// <param name="copyCoordinates">if set to <c>true</c> [copy coordinates].</param>
    /// <param name="copyDataQualifier">if set to <c>true</c> [copy data qualifier].</param>
    /// <param name="copyDetectionLimit">if set to <c>true</c> [copy detection limit].</param>
    /// <param name="copyLabRef">if set to <c>true</c> [copy lab reference].</param>
    /// <param name="copySampleRef">if set to <c>true</c> [copy sample reference].</param>
    /// <param name="copyTestMethod">if set to <c>true</c> [copy test method].</param>
    /// <param name="copyUncertainty">if set to <c>true</c> [copy uncertainty].</param>
    /// <param name="copyUserDefinedFields">if set to <c>true</c> [copy user defined fields].</param>
    /// <param name="copyUpdateUser">if set to <c>true</c> [copy update user].</param>
    /// <param name="nonNumericBehaviour">The non numeric behaviour.</param>
    /// <param name="nonNumericReplacement">The non numeric replacement.</param>
    /// <returns>The calculation identifier.</returns>
    public int SaveCalculation(int id, string name, string displayText, string encodedText, int variableResultId, bool isActive, DateTime dateFrom, DateTime dateTo, int cycle, int cycleFrom, int cycleTo, int? sourceId, Enums.UpdateUserId updateUserId, int resultLocationId,
        string description, int calculationType, int decimalPlaces, bool addPrefix, double? detectionLimit, bool customAllSamplePoints, bool customAllVariables, int customCalculationTypeId, int? targetSampleTypeId, int keyVariable, bool customAllSampleTypes, bool customAllSources,
        bool copyAnalysisDate, bool copyChanged, bool copyComment, bool copyCoordinates, bool copyDataQualifier, bool copyDetectionLimit, bool copyLabRef, bool copySampleRef, bool copyTestMethod, bool copyUncertainty, bool copyUserDefinedFields, bool copyUpdateUser,
        byte nonNumericBehaviour, string nonNumericReplacement)
    {
        // The id goes in as the starting value and comes back as the value the procedure writes,
        // so this parameter carries both the input and the result.
        SqlParameter calcId = CreateSqlParameter(@"@plCalcID", id, System.Data.SqlDbType.Int);
        // Without InputOutput the value written by dbo.usp_Calc_Save would not be copied back, and
        // the return below would only echo the id passed in.
        calcId.Direction = System.Data.ParameterDirection.InputOutput;
        SqlParameter calcName = CreateSqlParameter(@"@psCalcName", name, System.Data.SqlDbType.NVarChar);
        SqlParameter calcDisplayText = CreateSqlParameter(@"@psDisplayText", displayText, System.Data.SqlDbType.NVarChar);
        SqlParameter calcEncodedText = CreateSqlParameter(@"@psEncodedText", encodedText, System.Data.SqlDbType.NVarChar);
        SqlParameter variableId = CreateSqlParameter(@"@plVariableResultID", variableResultId, System.Data.SqlDbType.Int);
        SqlParameter active = CreateSqlParameter(@"@pbActive", isActive, System.Data.SqlDbType.Bit);
        SqlParameter from = CreateSqlParameter(@"@pdtDateFrom", dateFrom, System.Data.SqlDbType.DateTime);
        SqlParameter to = CreateSqlParameter(@"@pdtDateTo", dateTo, System.Data.SqlDbType.DateTime);
        // Cycle, cycle from and cycle to are TinyInt, so each must be in 0 to 255. A value such as
        // 300 fails when the parameter is converted, before the procedure runs.
        SqlParameter cyc = CreateSqlParameter(@"@pyCycle", cycle, System.Data.SqlDbType.TinyInt);
        SqlParameter cycFrom = CreateSqlParameter(@"@pyCycleFrom", cycleFrom, System.Data.SqlDbType.TinyInt);
        SqlParameter cycTo = CreateSqlParameter(@"@pyCycleTo", cycleTo, System.Data.SqlDbType.TinyInt);
        SqlParameter sourceID = CreateSqlParameter(@"@plSourceID", sourceId, System.Data.SqlDbType.Int);
        // The user id is always sent as 0, so only updateUserId identifies who made the change.
        SqlParameter userId = CreateSqlParameter(@"@plUserID", 0, System.Data.SqlDbType.Int);
        // The enum is cast to its integer value, so renumbering UpdateUserId changes what is
        // stored.
        SqlParameter updateUserID = CreateSqlParameter(@"@plUpdateUserID", (int)updateUserId, System.Data.SqlDbType.Int);
        SqlParameter resultLocationID = CreateSqlParameter(@"@plResultLocationID", resultLocationId, System.Data.SqlDbType.Int);
        SqlParameter calcDescription = CreateSqlParameter(@"@psDescription", description, System.Data.SqlDbType.NVarChar);
        // The calculation type is also TinyInt, so it must fit in 0 to 255.
        SqlParameter calcCalcType = CreateSqlParameter(@"@pyCalcType", calculationType, System.Data.SqlDbType.TinyInt);
        // Deleted is always sent as 0, so this method never marks a calculation as deleted.
        // Deleting goes through DeleteCalculation.
        SqlParameter deleted = CreateSqlParameter(@"@pbDeleted", 0, System.Data.SqlDbType.Bit);
        SqlParameter decPlaces = CreateSqlParameter(@"@plDecimalPlaces", decimalPlaces, System.Data.SqlDbType.Int);
        // The flag is typed Int rather than Bit, so true and false reach the procedure as 1 and 0.
        SqlParameter prefix = CreateSqlParameter(@"@pbAddPrefix", addPrefix, System.Data.SqlDbType.Int);
        SqlParameter detLimit = CreateSqlParameter(@"@pdDetectionLimit", detectionLimit, System.Data.SqlDbType.Float);
        SqlParameter allSPoints = CreateSqlParameter(@"@pbCustomAllSamplePoints", customAllSamplePoints, System.Data.SqlDbType.Bit);
        SqlParameter allVars = CreateSqlParameter(@"@pbCustomAllVariables", customAllVariables, System.Data.SqlDbType.Bit);
        SqlParameter customCalcType = CreateSqlParameter(@"@plCustomCalculationTypeID", customCalculationTypeId, System.Data.SqlDbType.Int);
        SqlParameter trgSampleTypId = CreateSqlParameter(@"@plTargetSampleTypeID", targetSampleTypeId, System.Data.SqlDbType.Int);
        SqlParameter keyVar = CreateSqlParameter(@"@plKeyVariable", keyVariable, System.Data.SqlDbType.Int);
        SqlParameter allSampleTypes = CreateSqlParameter(@"@pbCustomAllSampleTypes", customAllSampleTypes, System.Data.SqlDbType.Bit);
        SqlParameter allSources = CreateSqlParameter(@"@pbCustomAllSources", customAllSources, System.Data.SqlDbType.Bit);
        SqlParameter copyAnalDt = CreateSqlParameter(@"@pbCopyAnalysisDate", copyAnalysisDate, System.Data.SqlDbType.Bit);
        SqlParameter copyChgd = CreateSqlParameter(@"@pbCopyChanged", copyChanged, System.Data.SqlDbType.Bit);
        SqlParameter copyCmnt = CreateSqlParameter(@"@pbCopyComment", copyComment, System.Data.SqlDbType.Bit);
        SqlParameter copyCoordinates1 = CreateSqlParameter(@"@pbCopyCoordinates", copyCoordinates, System.Data.SqlDbType.Bit);
        SqlParameter copyDQ = CreateSqlParameter(@"@pbCopyDataQualifier", copyDataQualifier, System.Data.SqlDbType.Bit);
        SqlParameter copyDL = CreateSqlParameter(@"@pbCopyDetectionLimit", copyDetectionLimit, System.Data.SqlDbType.Bit);
        SqlParameter copyLRef = CreateSqlParameter(@"@pbCopyLabRef", copyLabRef, System.Data.SqlDbType.Bit);
        SqlParameter copySRef = CreateSqlParameter(@"@pbCopySampleRef", copySampleRef, System.Data.SqlDbType.Bit);
        SqlParameter copyTM = CreateSqlParameter(@"@pbCopyTestMethod", copyTestMethod, System.Data.SqlDbType.Bit);
        SqlParameter copyUnc = CreateSqlParameter(@"@pbCopyUncertainty", copyUncertainty, System.Data.SqlDbType.Bit);
        SqlParameter copyUDFs = CreateSqlParameter(@"@pbCopyUserDefinedFields", copyUserDefinedFields, System.Data.SqlDbType.Bit);
        SqlParameter copyUpdUser = CreateSqlParameter(@"@pbCopyUpdateUser", copyUpdateUser, System.Data.SqlDbType.Bit);
        // Non-numeric behaviour is a byte, so its range already matches TinyInt.
        SqlParameter nonNumeric = CreateSqlParameter(@"@pyNonNumericBehaviour", nonNumericBehaviour, System.Data.SqlDbType.TinyInt);
        SqlParameter nonNumRepl = CreateSqlParameter(@"@psNonNumericReplacement", nonNumericReplacement, System.Data.SqlDbType.NVarChar);

        // The procedure gets its arguments by position, so the names in this text must stay in the
        // procedure's own order. Adding or moving one means changing this text, the argument list
        // below and the procedure together.
        Database.ExecuteSqlRaw(
            @"dbo.usp_Calc_Save @plCalcID OUT, @psCalcName, @psDisplayText, @psEncodedText, @plVariableResultID, @pbActive, @pdtDateFrom, @pdtDateTo, @pyCycle, @pyCycleFrom, @pyCycleTo, @plSourceID, @plUserID, @plUpdateUserID, @plResultLocationID, @psDescription, @pyCalcType, @pbDeleted, @plDecimalPlaces, @pbAddPrefix, @pdDetectionLimit, @pbCustomAllSamplePoints, @pbCustomAllVariables, @plCustomCalculationTypeID, @plTargetSampleTypeID, @plKeyVariable, @pbCustomAllSampleTypes, @pbCustomAllSources, @pbCopyAnalysisDate, @pbCopyChanged, @pbCopyComment, @pbCopyCoordinates, @pbCopyDataQualifier, @pbCopyDetectionLimit, @pbCopyLabRef, @pbCopySampleRef, @pbCopyTestMethod, @pbCopyUncertainty, @pbCopyUserDefinedFields, @pbCopyUpdateUser, @pyNonNumericBehaviour, @psNonNumericReplacement",
            calcId, calcName, calcDisplayText, calcEncodedText, variableId, active, from, to, cyc, cycFrom, cycTo, sourceID, userId, updateUserID, resultLocationID, calcDescription, calcCalcType, deleted, decPlaces, prefix, detLimit, allSPoints, allVars, customCalcType, trgSampleTypId, keyVar,
            allSampleTypes, allSources, copyAnalDt, copyChgd, copyCmnt, copyCoordinates1, copyDQ, copyDL, copyLRef, copySRef, copyTM, copyUnc, copyUDFs, copyUpdUser, nonNumeric, nonNumRepl);

        // This is read only after ExecuteSqlRaw returns, because output values are filled in when
        // the command completes. The cast throws if the procedure leaves the value as DBNull.
        return (int)calcId.Value;
    }

    /// <summary>
    ///     Deletes a calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <param name="updateUserId">The update user identifier.</param>
    public void DeleteCalculation(int calculationId, Enums.UpdateUserId updateUserId)
    {
        SqlParameter calcId = CreateSqlParameter(@"@plCalcID", calculationId, System.Data.SqlDbType.Int);
        SqlParameter updateUserID = CreateSqlParameter(@"@plUpdateUserID", (int)updateUserId, System.Data.SqlDbType.Int);

        Database.ExecuteSqlRaw(@"dbo.usp_Calc_Delete @plCalcID, @plUpdateUserID", calcId, updateUserID);
    }

    /// <summary>
    ///     Restores the calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <param name="updateUserId">The update user identifier.</param>
    public void RestoreCalculation(int calculationId, Enums.UpdateUserId updateUserId)
    {
        // The status is always 0 here. It is the only argument that separates this call from
        // DeleteCalculation.
        int statusId = 0;
        SqlParameter calcId = CreateSqlParameter(@"@plCalcID", calculationId, System.Data.SqlDbType.Int);
        SqlParameter updateUserID = CreateSqlParameter(@"@plUpdateUserID", (int)updateUserId, System.Data.SqlDbType.Int);
        SqlParameter status = CreateSqlParameter(@"@plStatusID", statusId, System.Data.SqlDbType.Int);

        // This calls the same procedure as DeleteCalculation with an extra third argument. Any
        // change to that procedure's parameters affects both methods.
        Database.ExecuteSqlRaw(@"dbo.usp_Calc_Delete @plCalcID, @plUpdateUserID, @plStatusId", calcId, updateUserID, status);
    }

    /// <summary>
    ///     Gets the sample point groups for calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <returns>List of sample point group results.</returns>
    public IEnumerable<CalculationSamplePointGroupResult> GetSamplePointGroupsForCalculation(int calculationId)
    {
        // The integer is passed as an object argument and bound to @p0, so it is sent as a
        // parameter rather than pasted into the SQL text. ToList runs the procedure now, so
        // callers never hold a deferred query.
        return CalculationSamplePointGroupResults.FromSqlRaw(@"dbo.usp_Calc_ListGroup @p0", calculationId).ToList();
    }

    /// <summary>
    ///     Adds a sample point group for a calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <param name="samplePointGroupId">The sample point group identifier.</param>
    public void AddSamplePointGroupForCalculation(int calculationId, int samplePointGroupId)
    {
        // @p0 and @p1 bind by position, so the calculation id must come first and the group id
        // second.
        Database.ExecuteSqlRaw(@"dbo.usp_Calc_AddGroup @p0, @p1", calculationId, samplePointGroupId);
    }

    /// <summary>
    ///     Removes the sample point group from a calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <param name="samplePointGroupId">The sample point group identifier.</param>
    public void RemoveSamplePointGroupForCalculation(int calculationId, int samplePointGroupId)
    {
        Database.ExecuteSqlRaw(@"dbo.usp_Calc_RemoveGroup @p0, @p1", calculationId, samplePointGroupId);
    }

    /// <summary>
    ///     Gets the variables for a calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <returns>List of calculation variable results.</returns>
    public IEnumerable<CalculationVariableResult> GetVariablesForCalculation(int calculationId)
    {
        // Like the other list methods, this runs the procedure at once and returns a materialized
        // list, which is empty when nothing is linked.
        return CalculationVariableResults.FromSqlRaw(@"dbo.usp_Calc_ListVariable @p0", calculationId).ToList();
    }

    /// <summary>
    ///     Adds a variable for a calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <param name="variableId">The variable identifier.</param>
    public void AddVariableForCalculation(int calculationId, int variableId)
    {
        // The argument order matches @p0 and @p1, so swapping the two ids would link the wrong
        // rows without any error.
        Database.ExecuteSqlRaw(@"dbo.usp_Calc_AddVariable @p0, @p1", calculationId, variableId);
    }

    /// <summary>
    ///     Removes the variable for a calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <param name="variableId">The variable identifier.</param>
    public void RemoveVariableForCalculation(int calculationId, int variableId)
    {
        Database.ExecuteSqlRaw(@"dbo.usp_Calc_RemoveVariable @p0, @p1", calculationId, variableId);
    }

    /// <summary>
    ///     Gets the data sources for a calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <returns>List of calculation data source results.</returns>
    public IEnumerable<CalculationDataSourceResult> GetDataSourcesForCalculation(int calculationId)
    {
        return CalculationDataSourceResults.FromSqlRaw(@"dbo.usp_Calc_ListSources @p0", calculationId).ToList();
    }

    /// <summary>
    ///     Adds a data source for a calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <param name="dataSourceId">The data source identifier.</param>
    public void AddDataSourceForCalculation(int calculationId, int dataSourceId)
    {
        Database.ExecuteSqlRaw(@"dbo.usp_Calc_AddSource @p0, @p1", calculationId, dataSourceId);
    }

    /// <summary>
    ///     Removes the data source for a calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <param name="dataSourceId">The data source identifier.</param>
    public void RemoveDataSourceForCalculation(int calculationId, int dataSourceId)
    {
        Database.ExecuteSqlRaw(@"dbo.usp_Calc_RemoveSource @p0, @p1", calculationId, dataSourceId);
    }

    /// <summary>
    ///     Gets the sample types for a calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <returns>List of calculation sample type results.</returns>
    public IEnumerable<CalculationSampleTypeResult> GetSampleTypesForCalculation(int calculationId)
    {
        return CalculationSampleTypeResults.FromSqlRaw(@"dbo.usp_Calc_ListSampleTypes @p0", calculationId).ToList();
    }

    /// <summary>
    ///     Adds a sample type for a calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <param name="sampleTypeId">The sample type identifier.</param>
    public void AddSampleTypeForCalculation(int calculationId, int sampleTypeId)
    {
        Database.ExecuteSqlRaw(@"dbo.usp_Calc_AddSampleType @p0, @p1", calculationId, sampleTypeId);
    }

    /// <summary>
    ///     Removes the sample type for a calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <param name="sampleTypeId">The sample type identifier.</param>
    public void RemoveSampleTypeForCalculation(int calculationId, int sampleTypeId)
    {
        Database.ExecuteSqlRaw(@"dbo.usp_Calc_RemoveSampleType @p0, @p1", calculationId, sampleTypeId);
    }

    /// <summary>
    ///     Gets the variable suites for a calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <returns>List of calculation variable suite results.</returns>
    public IEnumerable<CalculationVariableSuiteResult> GetVariableSuitesForCalculation(int calculationId)
    {
        return CalculationVariableSuiteResults.FromSqlRaw(@"dbo.usp_Calc_ListSuite @p0", calculationId).ToList();
    }

    /// <summary>
    ///     Adds a variable suite for a calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <param name="variableSuiteId">The variable suite identifier.</param>
    public void AddVariableSuiteForCalculation(int calculationId, int variableSuiteId)
    {
        Database.ExecuteSqlRaw(@"dbo.usp_Calc_AddSuite @p0, @p1", calculationId, variableSuiteId);
    }

    /// <summary>
    ///     Removes the variable suite for a calculation.
    /// </summary>
    /// <param name="calculationId">The calculation identifier.</param>
    /// <param name="variableSuiteId">The variable suite identifier.</param>
    public void RemoveVariableSuiteForCalculation(int calculationId, int variableSuiteId)
    {
        Database.ExecuteSqlRaw(@"dbo.usp_Calc_RemoveSuite @p0, @p1", calculationId, variableSuiteId);
    }

    /// <summary>
    ///     Gets the calculations for sample point.
    /// </summary>
    /// <param name="samplePointId">The sample point identifier.</param>
    /// <returns>List of calculations for sample point results.</returns>
    public IEnumerable<CalculationsForSamplePointResult> GetCalculationsForSamplePoint(int samplePointId)
    {
        // This procedure receives the sample point id through a named parameter, unlike the
        // positional @p0 calls elsewhere.
        SqlParameter spId = CreateSqlParameter(@"plSPTID", samplePointId, System.Data.SqlDbType.Int);

        return CalculationsForSamplePoint.FromSqlRaw(@"dbo.usp_Calc_ListCalcForSPT @plSPTID", spId).ToList();
    }

    /// <summary>
    ///     Gets the calculations.
    /// </summary>
    /// <param name="excludeInactive">if set to <c>true</c> [exclude inactive].</param>
    /// <returns>List of calc list results.</returns>
    public IEnumerable<CalcListResult> GetCalculations(bool excludeInactive)
    {
        // The bool is bound to @p0 and reaches the procedure as 1 or 0.
        return CalcList.FromSqlRaw(@"dbo.usp_Calc_List @p0", excludeInactive).ToList();
    }

    /// <summary>
    ///     Removes the calculations for sample point.
    /// </summary>
    /// <param name="samplePointId">The sample point identifier.</param>
    public void RemoveAllCalculationsForSamplePoint(int samplePointId)
    {
        // This removes the sample point from every calculation in one call, so callers do not loop
        // over the links.
        SqlParameter spId = CreateSqlParameter(@"plSPTID", samplePointId, System.Data.SqlDbType.Int);

        Database.ExecuteSqlRaw(@"dbo.usp_Calc_RemoveSPTFromAllCalcs @plSPTID", spId);
    }

    /// <summary>
    ///     Removes a calculation group from a sample point.
    /// </summary>
    /// <param name="samplePointId">The sample point identifier.</param>
    /// <param name="calculationGroupId">The calculation group identifier.</param>
    public void RemoveCalculationGroupFromSamplePoint(int samplePointId, int calculationGroupId)
    {
        SqlParameter calcGroupId = CreateSqlParameter(@"plCalcGroupID", calculationGroupId, System.Data.SqlDbType.Int);
        SqlParameter sptId = CreateSqlParameter(@"plSamplePointID", samplePointId, System.Data.SqlDbType.Int);

        // The group id comes first and the sample point id second, which is the reverse of this
        // method's own parameter order.
        Database.ExecuteSqlRaw(@"dbo.usp_CalcGroup_RemoveSPTFromGroup @plCalcGroupID, @plSamplePointID", calcGroupId, sptId);
    }

    #endregion Methods

    #region Calculation Suites

    /// <summary>
    /// Gets or sets the calculation suite general calculation results.
    /// </summary>
    /// <value>
    /// The calculation suite general calculation results.
    /// </value>
    public Microsoft.EntityFrameworkCore.DbSet<CalculationSuiteGeneralCalculationResult> CalculationSuiteGeneralCalculationResults { get; set; }

    /// <summary>
    /// Gets or sets the calculation suite aggregate results.
    /// </summary>
    /// <value>
    /// The calculation suite aggregate results.
    /// </value>
    public Microsoft.EntityFrameworkCore.DbSet<CalculationSuiteAggregateResult> CalculationSuiteAggregateResults { get; set; }

    /// <summary>
    /// Gets or sets the calculation suite calc group results.
    /// </summary>
    /// <value>
    /// The calculation suite calc group results.
    /// </value>
    public Microsoft.EntityFrameworkCore.DbSet<CalculationSuiteCalculationGroupResult> CalculationSuiteCalcGroupResults { get; set; }

    /// <summary>
    /// Gets or sets the calculation suite translation results.
    /// </summary>
    /// <value>
    /// The calculation suite translation results.
    /// </value>
    public Microsoft.EntityFrameworkCore.DbSet<CalculationSuiteTranslationResult> CalculationSuiteTranslationResults { get; set; }

    /// <summary>
    /// Gets or sets the calculation suite list.
    /// </summary>
    /// <value>
    /// The calculation suite list.
    /// </value>
    public Microsoft.EntityFrameworkCore.DbSet<CalculationSuiteListResult> CalculationSuiteList { get; set; }

    /// <summary>
    /// Gets or sets the calculation suite.
    /// </summary>
    /// <value>
    /// The calculation suite.
    /// </value>
    public Microsoft.EntityFrameworkCore.DbSet<CalculationSuiteResult> CalculationSuite { get; set; }

    /// <summary>
    /// Gets the calculation suites.
    /// </summary>
    /// <returns>List of calculation suite list results.</returns>
    public IEnumerable<CalculationSuiteListResult> GetCalculationSuites()
    {
        // The interpolated string has no holes, so it is plain SQL text with no parameters.
        return CalculationSuiteList.FromSqlRaw($@"dbo.sp_ListCalcSuite").ToList();
    }

    /// <summary>
    /// Gets the calculation suites detailed.
    /// </summary>
    /// <returns>List of calculation suite results.</returns>
    public IEnumerable<CalculationSuiteResult> GetCalculationSuitesDetailed()
    {
        // This and GetDeletedCalculationSuites call the same procedure, but this one passes 0 as
        // the first argument and the other passes none.
        return CalculationSuite.FromSqlRaw($@"dbo.usp_CalcSuite_ListDeleted @p0", 0).ToList();
    }

    /// <summary>
    /// Gets the deleted calculation suites.
    /// </summary>
    /// <returns>List of calculation suite list results.</returns>
    public IEnumerable<CalculationSuiteListResult> GetDeletedCalculationSuites()
    {
        // No argument is given here, so the procedure uses its own default for the parameter that
        // GetCalculationSuitesDetailed sets to 0.
        return CalculationSuiteList.FromSqlRaw($@"dbo.usp_CalcSuite_ListDeleted").ToList();
    }

    /// <summary>
    /// Gets the calculation suite.
    /// </summary>
    /// <param name="calculationSuiteId">The calculation suite identifier.</param>
    /// <returns>The calculation suite result.</returns>
    public CalculationSuiteResult GetCalculationSuite(int calculationSuiteId)
    {
        // ToList comes before FirstOrDefault because EF Core cannot compose further query
        // operators over a stored procedure call. When the procedure returns no rows, this returns
        // null.
        return CalculationSuite.FromSqlRaw(@"dbo.sp_LoadCalcSuite @p0", calculationSuiteId).ToList().FirstOrDefault();
    }

    /// <summary>
    /// Gets the general calculations for calculation suite.
    /// </summary>
    /// <param name="calculationSuiteId">The calculation suite identifier.</param>
    /// <returns>List of calculation suite general calculation results.</returns>
    public IEnumerable<CalculationSuiteGeneralCalculationResult> GetGeneralCalculationsForCalculationSuite(int calculationSuiteId)
    {
        // Only the suite id is passed here, while GetPredefinedCalculationsForCalculationSuite
        // passes a second argument to the same procedure.
        return CalculationSuiteGeneralCalculationResults.FromSqlRaw(@"dbo.usp_Calc_ListByCalcSuite @p0", calculationSuiteId).ToList();
    }

    /// <summary>
    /// Adds a general calculation for calculation suite.
    /// </summary>
    /// <param name="calculationSuiteId">The calculation suite identifier.</param>
    /// <param name="generalCalculationId">The general calculation identifier.</param>
    public void AddGeneralCalculationForCalculationSuite(int calculationSuiteId, int generalCalculationId)
    {
        Database.ExecuteSqlRaw(@"dbo.sp_AddCalcSuiteCalcLink @p0, @p1", calculationSuiteId, generalCalculationId);
    }

    /// <summary>
    /// Removes the general calculation for calculation suite.
    /// </summary>
    /// <param name="calculationSuiteId">The calculation suite identifier.</param>
    /// <param name="generalCalculationId">The general calculation identifier.</param>
    public void RemoveGeneralCalculationForCalculationSuite(int calculationSuiteId, int generalCalculationId)
    {
        Database.ExecuteSqlRaw(@"dbo.sp_RemoveCalcSuiteCalcLink @p0, @p1", calculationSuiteId, generalCalculationId);
    }

    /// <summary>
    /// Gets the predefined calculations for calculation suite.
    /// </summary>
    /// <param name="calculationSuiteId">The calculation suite identifier.</param>
    /// <returns>List of calculation suite general calculation results.</returns>
    public IEnumerable<CalculationSuiteGeneralCalculationResult> GetPredefinedCalculationsForCalculationSuite(int calculationSuiteId)
    {
        // Both result methods use the same result type, so the rows from the one-argument and
        // two-argument calls must have the same columns.
        return CalculationSuiteGeneralCalculationResults.FromSqlRaw(@"dbo.usp_Calc_ListByCalcSuite @p0, @p1", calculationSuiteId, 4).ToList(); // 4 is predefined calculation type id
    }

    /// <summary>
    /// Gets the calculation groups for calculation suite.
    /// </summary>
    /// <param name="calculationSuiteId">The calculation suite identifier.</param>
    /// <returns>List of calculation suite calculation group results.</returns>
    public IEnumerable<CalculationSuiteCalculationGroupResult> GetCalculationGroupsForCalculationSuite(int calculationSuiteId)
    {
        // The suite id is the only argument, and an unknown id gives an empty list rather than an
        // error, as with the other list calls.
        return CalculationSuiteCalcGroupResults.FromSqlRaw(@"dbo.usp_CalcGroup_ListByCalcSuite @p0", calculationSuiteId).ToList();
    }

    #endregion
}
