/*
 * Defines the row shapes returned by threshold queries: level types, rules, threshold definitions,
 * source families, graph limits, pending-data checks and recorded exceedances. The classes hold no
 * behaviour. The summary notes on each property record the column or table alias it comes from,
 * and some point at joined aliases such as t, t_x or t1. Nullability differs between classes for
 * the same column: lImportance, for example, is int? in two classes but int in
 * ThresholdLimitResult. Non-nullable value properties cannot hold a NULL column value.
 */
using System;

namespace RENBEBEX.DAL.Results.Thresholds
{
    /// <summary>
    /// Pairs a threshold level type with a variable and a compound name.
    /// </summary>
    public class ThresholdLevelTypesForCalculationResult
    {
        public int lThresholdLevelTypeID { get; set; }
        public int lVariableID { get; set; }
        /// <summary>
        /// It starts as an empty string, so an instance never shows null here before it is filled.
        /// </summary>
        public string sCompoundName { get; set; } = string.Empty;
    }

    /// <summary>
    /// One limit point for drawing threshold lines on a graph. lThresholdRuleID and yType are
    /// non-nullable, but lThresholdID, dtDate and dLimit are nullable, so code that plots these
    /// rows has to handle rows with no date or no numeric limit. sCulturedLimit carries the limit
    /// as text next to the numeric dLimit.
    /// </summary>
    public class sproc_WEB_ThresholdLimitsForGraphing_Result
    {
        //
        // Summary:
        //     [FieldAlias('lThresholdID' Column='lThresholdID')]
        public int? lThresholdID { get; set; }
        //
        // Summary:
        //     [FieldAlias('lThresholdRuleID' Column='lThresholdRuleID')]
        public int lThresholdRuleID { get; set; }
        //
        // Summary:
        //     [FieldAlias('yType' Column='yType')]
        public int yType { get; set; }
        //
        // Summary:
        //     [FieldAlias('dtDate' Column='dtDate')]
        public DateTime? dtDate { get; set; }
        //
        // Summary:
        //     [FieldAlias('dLimit' Column='dLimit')]
        public double? dLimit { get; set; }
        //
        // Summary:
        //     [FieldAlias('bDrawLineAfter' Column='bDrawLineAfter')]
        public bool? bDrawLineAfter { get; set; }
        //
        // Summary:
        //     [FieldAlias('sThresholdLevelType' Column='sThresholdLevelType')]
        public string sThresholdLevelType { get; set; }
        //
        // Summary:
        //     [FieldAlias('sComplianceGridName' Column='sComplianceGridName')]
        public string sComplianceGridName { get; set; }
        //
        // Summary:
        //     [FieldAlias('sCulturedLimit' Column='sCulturedLimit')]
        public string sCulturedLimit { get; set; }
    }
    /// <summary>
    /// The ID and name of a level type, aliased to tblWeb_MDE_ThresholdLevelType. Note the
    /// lowercase d in lThresholdLevelTypeId, unlike ListThresholdLevelTypeResult.
    /// </summary>
    public class CheckThresholdLevelTypeNameResult
    {
        //
        // Summary:
        //     [FieldAlias("lThresholdLevelTypeId", "{tblWeb_MDE_ThresholdLevelType}")]
        public int lThresholdLevelTypeId { get; set; }
        //
        // Summary:
        //     [FieldAlias("sThresholdLevelType", "{tblWeb_MDE_ThresholdLevelType}")]
        public string sThresholdLevelType { get; set; }
    }

    /// <summary>
    /// A full level-type listing row. lImportance is nullable here but an int in
    /// ThresholdLimitResult, so code copying values from this class into that one has to choose a
    /// default for NULL.
    /// </summary>
    public class ListThresholdLevelTypeResult
    {
        //
        // Summary:
        //     [FieldAlias("lThresholdLevelTypeID", "{tblWeb_MDE_ThresholdLevelType}")]
        public int lThresholdLevelTypeID { get; set; }
        //
        // Summary:
        //     [FieldAlias("sThresholdLevelType", "{tblWeb_MDE_ThresholdLevelType}")]
        public string sThresholdLevelType { get; set; }
        //
        // Summary:
        //     [FieldAlias("lImportance", "{tblWeb_MDE_ThresholdLevelType}")]
        public int? lImportance { get; set; }
        //
        // Summary:
        //     [FieldAlias("sComment", "{tblWeb_MDE_ThresholdLevelType}")]
        public string? sComment { get; set; }
    }

    /// <summary>
    /// A full threshold record, plus sUpdateUser, which its summary note resolves from the update
    /// user. The bAll* flags and bComplianceGrid are nullable booleans, so NULL stays distinct from
    /// false and callers must decide how to treat it. bDeleted and bPreset are plain bool.
    /// </summary>
    public class LoadThresholdResult
    {
        //
        // Summary:
        //     [FieldAlias("lThresholdID", "{tblWeb_MDE_Threshold}")]
        public int lThresholdID { get; set; }
        //
        // Summary:
        //     [FieldAlias("sName", "{tblWeb_MDE_Threshold}")]
        public string sName { get; set; }
        //
        // Summary:
        //     [FieldAlias("lUpdateUserID", "{tblWeb_MDE_Threshold}")]
        public int lUpdateUserID { get; set; }
        //
        // Summary:
        //     [FieldAlias("dtUpdate", "{tblWeb_MDE_Threshold}")]
        public DateTime? dtUpdate { get; set; }
        //
        // Summary:
        //     [FieldAlias("sComment", "{tblWeb_MDE_Threshold}")]
        public string sComment { get; set; }
        //
        // Summary:
        //     [FieldAlias("bDeleted", "{tblWeb_MDE_Threshold}")]
        public bool bDeleted { get; set; }
        //
        // Summary:
        //     [FieldAlias("bPreset", "{tblWeb_MDE_Threshold}")]
        public bool bPreset { get; set; }
        //
        // Summary:
        //     [FieldAlias("bComplianceGrid", "{tblWeb_MDE_Threshold}")]
        public bool? bComplianceGrid { get; set; }
        //
        // Summary:
        //     [FieldAlias("lStatusID", "{tblWeb_MDE_Threshold}")]
        public byte? lStatusID { get; set; }
        //
        // Summary:
        //     [FieldAlias("bAllVariables", "{tblWeb_MDE_Threshold}")]
        public bool? bAllVariables { get; set; }
        //
        // Summary:
        //     [FieldAlias("bAllSamplePoints", "{tblWeb_MDE_Threshold}")]
        public bool? bAllSamplePoints { get; set; }
        //
        // Summary:
        //     [FieldAlias("bAllSources", "{tblWeb_MDE_Threshold}")]
        public bool? bAllSources { get; set; }
        //
        // Summary:
        //     [FieldAlias("bAllSampleTypes", "{tblWeb_MDE_Threshold}")]
        public bool? bAllSampleTypes { get; set; }
        //
        // Summary:
        //     [FieldAlias("bAllDataQualifiers", "{tblWeb_MDE_Threshold}")]
        public bool? bAllDataQualifiers { get; set; }
        //
        // Summary:
        //     {common.usersid("Threshold_User.sUserName")}
        public string sUpdateUser { get; set; }
    }

    /// <summary>
    /// A source family with the threshold it belongs to. lThresholdID is nullable and aliased to
    /// grid, so a family can come back with no threshold attached.
    /// </summary>
    public class ThresholdListDataSourceFamilyResult
    {
        //
        // Summary:
        //     [FieldAlias("lSourceFamilyID", "{tblWeb_MDE_SourceFamily}")]
        public int lSourceFamilyID { get; set; }
        //
        // Summary:
        //     [FieldAlias("lThresholdID", "grid")]
        public int? lThresholdID { get; set; }
        //
        // Summary:
        //     [FieldAlias("sLongName", "family")]
        public string sLongName { get; set; }
    }

    /// <summary>
    /// The same family ID and name as ThresholdListDataSourceFamilyResult, without lThresholdID.
    /// </summary>
    public class ThresholdListDataSourceFamilyUnselectedResult
    {
        //
        // Summary:
        //     [FieldAlias("lSourceFamilyID", "{tblWeb_MDE_SourceFamily}")]
        public int lSourceFamilyID { get; set; }
        //
        // Summary:
        //     [FieldAlias("sLongName", "{tblWeb_MDE_SourceFamily}")]
        public string sLongName { get; set; }
    }

    /// <summary>
    /// Every property is nullable, so a row can carry any subset of values. dUpperLimit and
    /// dLowerLimit may each be NULL on their own, and bExceedance and bTooComplicated may both be
    /// NULL.
    /// </summary>
    public class CheckPendingDataResult
    {
        //
        // Summary:
        //     [FieldAlias("lThresholdInstanceId" Column="lThresholdInstanceId")]
        public int? lThresholdInstanceId { get; set; }
        //
        // Summary:
        //     [FieldAlias("dUpperLimit" Column="dUpperLimit")]
        public double? dUpperLimit { get; set; }
        //
        // Summary:
        //     [FieldAlias("dLowerLimit" Column="dLowerLimit")]
        public double? dLowerLimit { get; set; }
        //
        // Summary:
        //     [FieldAlias("lThresholdRuleId" Column="lThresholdRuleId")]
        public int? lThresholdRuleId { get; set; }
        //
        // Summary:
        //     [FieldAlias("bExceedance" Column="bExceedance")]
        public bool? bExceedance { get; set; }
        //
        // Summary:
        //     [FieldAlias("bTooComplicated" Column="bTooComplicated")]
        public bool? bTooComplicated { get; set; }
        //
        // Summary:
        //     [FieldAlias("sRuleName" Column="sRuleName")]
        public string sRuleName { get; set; }
        //
        // Summary:
        //     [FieldAlias("sAction" Column="sAction")]
        public string sAction { get; set; }
        //
        // Summary:
        //     [FieldAlias("lThresholdLevelTypeId" Column="lThresholdLevelTypeId")]
        public int? lThresholdLevelTypeId { get; set; }
        //
        // Summary:
        //     [FieldAlias("lDecimalPlaces" Column="lDecimalPlaces")]
        public int? lDecimalPlaces { get; set; }
        //
        // Summary:
        //     [FieldAlias("lImportance" Column="lImportance")]
        public int? lImportance { get; set; }
    }
    /// <summary>
    /// The ID and rule name of a threshold rule, aliased to tblWeb_MDE_ThresholdRule.
    /// </summary>
    public class ListThresholdRulesResult
    {
        //
        // Summary:
        //     [FieldAlias("lThresholdRuleId", "{tblWeb_MDE_ThresholdRule}")]
        public int lThresholdRuleId { get; set; }
        //
        // Summary:
        //     [FieldAlias("sRuleName", "{tblWeb_MDE_ThresholdRule}")]
        public string sRuleName { get; set; }
    }
    /// <summary>
    /// One recorded exceedance. Its own ID and the checked and compared data IDs are long, while
    /// the threshold, rule and level-type IDs are int, so a cast is needed when moving values
    /// between them. bThresholdBreach, bIndirectBreach, lImportance, lThresholdID and
    /// lThresholdLevelTypeID are non-nullable, so NULL in those columns cannot be read into this
    /// type. The rule and threshold names come from the joined aliases threshold and t.
    /// </summary>
    public class ThresholdLimitResult
    {
        //
        // Summary:
        //     [FieldAlias("lThresholdExceedanceID" Column="lThresholdExceedanceID")]
        public long lThresholdExceedanceID { get; set; }
        //
        // Summary:
        //     [FieldAlias("lCheckedDataID" Column="lCheckedDataID")]
        public long? lCheckedDataID { get; set; }
        //
        // Summary:
        //     [FieldAlias("lComparedDataID" Column="lComparedDataID")]
        public long? lComparedDataID { get; set; }
        //
        // Summary:
        //     [FieldAlias("lThresholdInstanceID" Column="lThresholdInstanceID")]
        public int? lThresholdInstanceID { get; set; }
        //
        // Summary:
        //     [FieldAlias("dUpperLimit" Column="dUpperLimit")]
        public double? dUpperLimit { get; set; }
        //
        // Summary:
        //     [FieldAlias("dLowerLimit" Column="dLowerLimit")]
        public double? dLowerLimit { get; set; }
        //
        // Summary:
        //     [FieldAlias("lThresholdRuleID" Column="lThresholdRuleID")]
        public int lThresholdRuleID { get; set; }
        //
        // Summary:
        //     [FieldAlias("bExceedance" Column="bExceedance")]
        public bool? bExceedance { get; set; }
        //
        // Summary:
        //     [FieldAlias("bThresholdBreach" Column="bThresholdBreach")]
        public bool bThresholdBreach { get; set; }
        //
        // Summary:
        //     [FieldAlias("sThresholdRuleName" Column="threshold.sRuleName")]
        public string sThresholdRuleName { get; set; }
        //
        // Summary:
        //     [FieldAlias("sThresholdName" Column="t.sName")]
        public string sThresholdName { get; set; }
        //
        // Summary:
        //     [FieldAlias("lThresholdID" Column="t_x.lThresholdID")]
        public int lThresholdID { get; set; }
        //
        // Summary:
        //     [FieldAlias("lThresholdLevelTypeID" Column="lThresholdLevelTypeID")]
        public int lThresholdLevelTypeID { get; set; }
        //
        // Summary:
        //     [FieldAlias("lImportance" Column="lImportance")]
        public int lImportance { get; set; }
        //
        // Summary:
        //     [FieldAlias("bIndirectBreach" Column="bIndirectBreach")]
        public bool bIndirectBreach { get; set; }
    }


    /// <summary>
    /// Links a sample point to its rule's comparison and filter points. The notes on both nullable
    /// IDs point at t1.lSamplePointID.
    /// </summary>
    public class ThresholdRuleSamplePointResult
    {
        //
        // Summary:
        //     [FieldAlias("lSamplePointId" Column="sp.lSamplePointId")]
        public int lSamplePointId { get; set; }
        //
        // Summary:
        //     [FieldAlias("lComparisonSamplePointID" Column="t1.lSamplePointID")]
        public int? lComparisonSamplePointID { get; set; }
        //
        // Summary:
        //     [FieldAlias("lFilterSamplePointID" Column="t1.lSamplePointID")]
        public int? lFilterSamplePointID { get; set; }

        /// <summary>
        /// It starts as an empty string, so it is never null before it is filled.
        /// </summary>
        public string sLongName { get; set; } = string.Empty;
    }
}
