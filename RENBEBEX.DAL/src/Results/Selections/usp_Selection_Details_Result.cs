/*
 * Summarises a selection's traits. It has nullable flags for single source, single site, no
 * thresholds, update in progress and filtering, and nullable ids for data type, selection, folder,
 * auto import, source, sample type, email alert, threshold grid, suite and group. It also has
 * nullable source and site counts and a required permanent-selection flag.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class usp_Selection_Details_Result
{
    public bool? bSingleSource { get; set; }

    public bool? bSingleSite { get; set; }

    public bool? bNoThresholds { get; set; }

    public int? lDataTypeID { get; set; }

    public string? sName { get; set; }

    public int? lSelectionID { get; set; }

    public int? lSelectionFolderID { get; set; }

    public int? lAutoImportID { get; set; }

    public int? lSourceID { get; set; }

    public int? lSampleTypeID { get; set; }

    public int? lEmailAlertID { get; set; }

    public int? lThresholdGridID { get; set; }

    public int? lSuiteID { get; set; }

    public int? lGroupID { get; set; }

    public bool? bUpdateInProgress { get; set; }

    public int? lSourceCount { get; set; }

    public int? lSiteCount { get; set; }

    public bool? IsFiltered { get; set; }

    /// <summary>
    /// This is the only non-nullable member, so it reads false when unset.
    /// </summary>
    public bool IsPermanentSelection { get; set; }
}
