namespace RENBEBEX.DAL
{
    using RENBEBEX.DAL.Entities.Datums;
    using RENBEBEX.DAL.Entities.Thresholds;
    using RENBEBEX.DAL.Entities.SamplePoints;
    using RENBEBEX.DAL.Entities;
    using RENBEBEX.DAL.Results;
    using RENBEBEX.DAL.Results.Datums;
    using RENBEBEX.DAL.Results.Thresholds;
    using RENBEBEX.DAL.Results.Sites;
    using Microsoft.EntityFrameworkCore;

    /// <summary>
    /// DataDBContext class
    /// </summary>
    public partial class DataDBContext : DbContext
    {
        /// <summary>
        /// Gets or sets the threshold limit
        /// </summary>
        public DbSet<ThresholdLimitResult> ThresholdLimits { get; set; }

        /// <summary>
        /// Gets or sets the threshold list suite
        /// </summary>
        public DbSet<ThresholdVariableSuiteResult> ThresholdListSuite { get; set; }

        /// <summary>
        /// Gets or sets the threshold list data source family
        /// </summary>
        public DbSet<ThresholdListDataSourceFamilyResult> ThresholdListDataSourceFamily { get; set; }

        /// <summary>
        /// Gets or sets the threshold list sample point group
        /// </summary>
        public DbSet<ThresholdSamplePointGroupResult> ThresholdListGroup { get; set; }

        /// <summary>
        /// Gets or sets the threshold level types
        /// </summary>
        public DbSet<ListThresholdLevelTypeResult> ThresholdLevelType { get; set; }

        /// <summary>
        /// Gets or sets the threshold
        /// </summary>
        public DbSet<LoadThresholdResult> Threshold { get; set; }

        /// <summary>
        /// Gets or sets the threshold rule family filter lists
        /// </summary>
        public DbSet<ThresholdRuleFilterListResult> ThresholdRuleFilterListSelected { get; set; }

        /// <summary>
        /// Gets or sets the threshold rule sample points
        /// </summary>
        public DbSet<ThresholdRuleSamplePointResult> ThresholdRuleSamplePoints { get; set; }

        /// <summary>
        /// Gets or sets the threshold rule load
        /// </summary>
        public DbSet<ThresholdRuleLoadResult> ThresholdRule { get; set; }

        /// <summary>
        /// Gets or sets the threshold level types for calculations
        /// </summary>
        public DbSet<ThresholdLevelTypesForCalculationResult> ThresholdLevelTypesForCalculations { get; set; }

        /// <summary>
        /// Gets or sets the ThresholdRuleVariable
        /// </summary>
        public DbSet<ThresholdRuleVariableResult> ThresholdRuleVariables { get; set; }

        /// <summary>
        /// Gets or sets the ThresholdVariable
        /// </summary>
        public DbSet<ThresholdVariableResult> ThresholdVariables { get; set; }

        /// <summary>
        /// Gets or sets the tblThresholdFolder
        /// </summary>
        public DbSet<ThresholdFolder> ThresholdFolders { get; set; }

        /// <summary>
        /// Gets or sets the ThresholdRule
        /// </summary>
        public DbSet<ListThresholdRulesResult> ThresholdRules { get; set; }

        /// <summary>
        /// Gets or sets the ThresholdRule
        /// </summary>
        public DbSet<ThresholdThresholdRuleResult> ThresholdThresholdRules { get; set; }

        /// <summary>
        /// Gets or sets the tlkpThresholdLevelType
        /// </summary>
        public DbSet<tlkpThresholdLevelType> tlkpThresholdLevelTypes { get; set; }

        /// <summary>
        /// Gets or sets the Threshold
        /// </summary>
        public DbSet<Threshold> Thresholds { get; set; }

        /// <summary>
        /// Gets or sets the tblThresholdRule
        /// </summary>
        public DbSet<tblThresholdRule> tblThresholdRules { get; set; }

        /// <summary>
        /// Gets or sets the tblThresholdExceedance
        /// </summary>
        public DbSet<tblThresholdExceedance> tblThresholdExceedances { get; set; }

        /// <summary>
        /// Gets or sets the tblThresholdInstance
        /// </summary>
        public DbSet<ThresholdInstance> tblThresholdInstances { get; set; }

        /// <summary>
        /// Gets or sets the tblThresholdBreach
        /// </summary>
        public DbSet<tblThresholdBreach> tblThresholdBreaches { get; set; }

        /// <summary>
        /// Gets or sets the CheckThresholdLevelTypeNameResult
        /// </summary>
        public DbSet<CheckThresholdLevelTypeNameResult> CheckThresholdLevelTypeNameResults { get; set; }

        /// <summary>
        /// Gets or sets the ThresholdLimitsForGraphing
        /// </summary>
        public DbSet<sproc_WEB_ThresholdLimitsForGraphing_Result> ThresholdLimitsForGraphing { get; set; }

        /// <summary>
        /// Gets or sets the ComplianceGridCellDetailsForRULE
        /// </summary>
        public DbSet<usp_ComplianceGrid_CellDetailsForRULE_Result> ComplianceGridCellDetailsForRULE { get; set; }

        /// <summary>
        /// Gets or sets the ThresholdDateListForComplianceGrid
        /// </summary>
        public DbSet<usp_ComplianceGrid_DateList_Result> ComplianceGridDateList { get; set; }

        /// <summary>
        /// Gets or sets the ComplianceGridListDataQualifier
        /// </summary>
        public DbSet<ThresholdDataQualifierResult> ComplianceGridListDataQualifierSelected { get; set; }

        /// <summary>
        /// Gets or sets the ComplianceGridListSampleType
        /// </summary>
        public DbSet<ThresholdSampleTypeResult> ComplianceGridListSampleTypeSelected { get; set; }
    }
}
