/*
 * Runs the calculation-group stored procedures through FromSqlRaw on DbSets declared in this
 * context, and loads each result at once with ToList. When a procedure needs an id, it is passed
 * as a plain int that EF binds to the positional placeholder @p0.
 */
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Entities.SamplePoints;
using RENBEBEX.DAL.Results.Calculations;
using RENBEBEX.DAL.Results.Objects;

namespace RENBEBEX.DAL;

public partial class DataDBContext
{
    public DbSet<CalculationGroupResult> CalculationGroups { get; set; }

    public DbSet<DeletedCalculationGroupResult> DeletedCalculationGroupResults { get; set; }

    public DbSet<CalculationGroupsForSamplePointResult> CalculationGroupsForSamplePoint { get; set; }

    public DbSet<CalculationGroupSamplePointGroupResult> CalculationGroupSamplePointGroupResults { get; set; }

    public IEnumerable<AuditHistoryResult> GetAuditHistoryCalculationGroup(int calculationGroupId)
    {
        return AuditHistory.FromSqlRaw(
                "dbo.usp_CalcGroup_ListHistoryAudit @p0", calculationGroupId)
            .ToList();
    }

    /// <summary>
    /// The rows map onto the tblSamplePoint entity, so the procedure's columns must match that
    /// entity's mapping.
    /// </summary>
    public IEnumerable<tblSamplePoint> GetSamplePointsForCalculationGroup(int groupId)
    {
        return tblSamplePoints.FromSqlRaw(
                "dbo.usp_CalcGroup_ListSPTSelected @p0", groupId)
            .ToList();
    }

    /// <summary>
    /// FirstOrDefault runs after ToList, so any extra rows are loaded and dropped. When no group
    /// matches, the method returns null, which is why the return type is nullable.
    /// </summary>
    public CalculationGroupResult? GetCalculationGroup(int calculationGroupId)
    {
        return CalculationGroups.FromSqlRaw(
                "dbo.usp_CalcGroup_Load @p0", calculationGroupId)
            .ToList().FirstOrDefault();
    }

    public IEnumerable<CalculationGroupResult> GetAllCalculationGroups()
    {
        return CalculationGroups.FromSqlRaw(
                "dbo.usp_CalcGroup_List")
            .ToList();
    }

    /// <summary>
    /// Uses its own result set, DeletedCalculationGroupResults, so deleted groups can have a row
    /// shape different from CalculationGroupResult.
    /// </summary>
    public IEnumerable<DeletedCalculationGroupResult> GetDeletedCalculationGroups()
    {
        return DeletedCalculationGroupResults.FromSqlRaw(
                "dbo.usp_CalcGroup_ListDeleted")
            .ToList();
    }
}
