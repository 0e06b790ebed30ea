/*
 * Holds a stored selection's settings, using the same names and types as
 * sproc_WEB_Selection_CurrentSelectionRow_Result from lSelectionID through
 * bIncludeAllDataQualifiers. It has none of the fields that follow those there. It adds a date
 * unit name and three nullable restriction values for source, site and sample type.
 */
using System;

namespace RENBEBEX.DAL.Results.Selections;

public partial class usp_Selection_LoadSkipUpdate_Result
{
    public int lSelectionID { get; set; }

    public int lUserID { get; set; }

    public DateTime? dtStart { get; set; }

    public DateTime? dtEnd { get; set; }

    public bool bBlankSources { get; set; }

    public string sSelectionStoreName { get; set; } = null!;

    public int? lDateOption { get; set; }

    public int? lDateMultiple { get; set; }

    public int? lDateUnitsID { get; set; }

    public DateTime? dtUpdate { get; set; }

    public string? sComment { get; set; }

    public bool bIncludeAllSites { get; set; }

    public bool bIncludeAllSamplePoints { get; set; }

    public bool bIncludeAllDates { get; set; }

    public bool bIncludeAllVariables { get; set; }

    public bool bIncludeAllSources { get; set; }

    public string sLabRef { get; set; } = null!;

    public string sSampleRef { get; set; } = null!;

    public bool bIncludeAllSampleTypes { get; set; }

    public bool? bReadOnlySite { get; set; }

    public bool? bReadOnlySamplePoint { get; set; }

    public bool? bReadOnlyVariable { get; set; }

    public bool? bReadOnlySource { get; set; }

    public bool? bReadOnlySampleType { get; set; }

    public DateTime? dtLastUpdateFrom { get; set; }

    public DateTime? dtLastUpdateBefore { get; set; }

    public double? dValueLessThan { get; set; }

    public int? lLastUpdateDateOption { get; set; }

    public int? lLastUpdateDateMultiple { get; set; }

    public int? lLastUpdateDateUnitsID { get; set; }

    public int lDateTypeOption { get; set; }

    public double? dValueGreaterThan { get; set; }

    public bool bBreachesOnly { get; set; }

    public int lStatusFilterID { get; set; }

    /// <summary>
    /// An optional text name for the date unit, alongside the numeric lDateUnitsID.
    /// </summary>
    public string? sDateUnit { get; set; }

    /// <summary>
    /// Each restriction is its own nullable int, so any of the three can be absent independently.
    /// </summary>
    public int? SourceRestriction { get; set; }

    public int? SiteRestriction { get; set; }

    public int? SampleTypeRestriction { get; set; }

    public bool bIncludeAllDataQualifiers { get; set; }
}
