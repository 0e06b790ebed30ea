/*
 * Flat record of a selection's identifiers and flags, where each linked id is nullable and stays
 * null when unset, while the counts and single-source and single-site flags default to zero and
 * false.
 */
namespace RENBEBEX.BOL.Domain.Selections;

public class SelectionDetails
{
    public int DataTypeId { get; set; }

    /// <summary>
    /// Initialized with null!, so Name is null until assigned despite its non-nullable type.
    /// </summary>
    public string Name { get => field; set => field = value; } = null!;

    public int SelectionId { get; set; }

    public int? SelectionFolderId { get; set; }

    public int? AutoImportId { get; set; }

    public int? SourceId { get; set; }

    public int? SampleTypeId { get ; set; }

    public int? EmailAlertId { get; set; }

    public int? ThresholdGridId { get; set; }

    public int? SuiteId { get; set; }

    public int? GroupId { get; set; }

    public bool? UpdateInProgress { get; set; }

    public int SourceCount { get; set; }

    public int SiteCount { get; set; }

    public bool SingleSource { get; set; }

    public bool SingleSite { get; set; }

    public bool IsFiltered { get; set; }

    public bool NoThresholds { get; set; }

    public bool IsPermanentSelection { get; set; }
}
