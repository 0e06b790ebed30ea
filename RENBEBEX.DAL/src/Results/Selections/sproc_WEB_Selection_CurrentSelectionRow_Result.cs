/*
 * Holds the settings of a stored selection. These are its owner and name, fixed start and end
 * dates with option, multiple and unit values, and include-all switches per dimension. They also
 * cover lab and sample references, read-only flags, last-update and value-range filters, status
 * and breach filters, and time-of-day, month and weekday filters. The include-all flags are plain
 * bools, while the read-only flags are nullable, so only the latter can be unset.
 * usp_Selection_LoadSkipUpdate_Result repeats the fields from lSelectionID through
 * bIncludeAllDataQualifiers with the same types.
 */
using System;

namespace RENBEBEX.DAL.Results.Selections;

public partial class sproc_WEB_Selection_CurrentSelectionRow_Result
{
    public int lSelectionID { get; set; }

    public int lUserID { get; set; }

    public DateTime? dtStart { get; set; }

    public DateTime? dtEnd { get; set; }

    public bool bBlankSources { get; set; }

    public string sSelectionStoreName { get; set; } = null!;

    /// <summary>
    /// Option, multiple and unit form a group of three nullable ints. The last-update and end-date
    /// fields below repeat this three-part pattern.
    /// </summary>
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

    /// <summary>
    /// Value bounds: each side is a nullable double, so either one can be left open.
    /// </summary>
    public double? dValueGreaterThan { get; set; }

    public double? dValueLessThan { get; set; }

    public int? lLastUpdateDateOption { get; set; }

    public int? lLastUpdateDateMultiple { get; set; }

    public int? lLastUpdateDateUnitsID { get; set; }

    public int lDateTypeOption { get; set; }

    public bool bBreachesOnly { get; set; }

    public int lStatusFilterID { get; set; }

    public bool bIncludeAllDataQualifiers { get; set; }

    public bool bPermanentSelection { get; set; }

    public DateTime? dtOverrideRunDate { get; set; }

    public int? lUpdateUserId { get; set; }

    public bool bAdvancedOptionsEnabled { get; set; }

    public int? lEndDateOption { get; set; }

    public int? lEndDateMultiple { get; set; }

    public int? lEndDateUnitID { get; set; }

    public bool bFilterTime { get; set; }

    /// <summary>
    /// Nullable DateTime time bounds placed next to the bFilterTime switch.
    /// </summary>
    public DateTime? dtStartTime { get; set; }

    public DateTime? dtEndTime { get; set; }

    public bool bFilterMonth { get; set; }

    /// <summary>
    /// Months are held as nullable bytes, and a byte spans 0 to 255, so nothing here limits them to
    /// a 1 to 12 range.
    /// </summary>
    public byte? yStartMonth { get; set; }

    public byte? yEndMonth { get; set; }

    /// <summary>
    /// One bool per weekday, from Monday through Sunday, seven in all.
    /// </summary>
    public bool bFilterMonday { get; set; }

    public bool bFilterTuesday { get; set; }

    public bool bFilterWednesday { get; set; }

    public bool bFilterThursday { get; set; }

    public bool bFilterFriday { get; set; }

    public bool bFilterSaturday { get; set; }

    public bool bFilterSunday { get; set; }
}
