namespace RENBEBEX.DAL.Results.Importers;
#pragma warning disable CS1591

/// <summary>
/// Holds one full import configuration. It covers name and location, parsing and replacement
/// options, commit and clear switches, data source and format settings, embed options, default
/// object ids, culture, embedded file linking rules, status and a connection string. Members with a
/// b prefix use four types, int, int?, bool and bool?, so each must be read by its own type.
/// </summary>
public class AutoImportResult
{
    public int lAutoImportID { get; set; }
    public string? sName { get; set; }
    public string? sLocation { get; set; }
    public string? sBaseStyle { get; set; }
    public string? sComment { get; set; }
    public int? lUpdateUserID { get; set; }
    public DateTime? dtUpdate { get; set; }
    public string? sSeperator { get; set; }
    public string? sStringIndicator { get; set; }
    /// <summary>
    /// Typed int rather than bool, so a test such as bTrim != 0 is needed. The same holds for
    /// bCreateMissedResolves, bCommit, bAllFail, bClearAll and bForceResolveColumn.
    /// </summary>
    public int bTrim { get; set; }
    public int bCreateMissedResolves { get; set; }
    public string? sBlankReplacementValue { get; set; }
    public string? sErrorValue { get; set; }
    public string? sErrorReplacement { get; set; }
    public int bCommit { get; set; }
    public int bAllFail { get; set; }
    public int bClearAll { get; set; }
    public string? sRecordComment { get; set; }
    public bool bDeleted { get; set; }
    public int bForceResolveColumn { get; set; }
    public string? sDataSourceProgID { get; set; }
    public string? sDataFormatProgID { get; set; }
    public string? sDataSourceSettings { get; set; }
    public string? sDataFormatSettings { get; set; }
    /// <summary>
    /// bImportWizard and bHorizontal are int?, so a reader must handle null as well as 0 and other
    /// numbers.
    /// </summary>
    public int? bImportWizard { get; set; }
    public int? bHorizontal { get; set; }
    public int? lTypeOfData { get; set; }
    public string? sFieldsAssigned { get; set; }
    public int? lLinesToRemove { get; set; }
    public bool bMultiRowHeader { get; set; }
    public string? sPreProcessScript { get; set; }
    /// <summary>
    /// Nullable bool, so null is distinct from false. The same applies to bAutoApproved, the four
    /// bEmbed members, bDropDown and bClearDuplicates.
    /// </summary>
    public bool? bDoNotOverwrite { get; set; }
    /// <summary>
    /// Plain bool that reads false when unset. sp_ListAutoImport_Result has no such member.
    /// </summary>
    public bool bCommitPartialDuplicate { get; set; }
    public int? lDateFormat { get; set; }
    public bool? bAutoApproved { get; set; }
    public string? sEmbedFilter { get; set; }
    public bool? bEmbedBatch { get; set; }
    public bool? bEmbedSamplePoint { get; set; }
    public bool? bEmbedSampleReference { get; set; }
    public bool? bEmbedLabReference { get; set; }
    public int? lDataTypeID { get; set; }
    public bool? bDropDown { get; set; }
    public bool? bClearDuplicates { get; set; }
    /// <summary>
    /// default! assigns null while silencing the nullable warning, and since the type is already
    /// string?, the value starts as null.
    /// </summary>
    public string? UpdateUsername { get; set; } = default!;
    /// <summary>
    /// These six nullable ids are absent from sp_ListAutoImport_Result, and null means no id is
    /// set.
    /// </summary>
    public int? lVariableID { get; set; }
    public int? lUnitID { get; set; }
    public int? lSiteID { get; set; }
    public int? lSamplePointID { get; set; }
    public int? lSourceID { get; set; }
    public int? lSampleTypeID { get; set; }
    public string? sImporterCulture { get; set; } 
    public string? sEmbeddedFileLinkingSplitCharacters { get; set; } 
    public bool bEmbeddedFileLinkingSplitOnSpace { get; set; } 
    /// <summary>
    /// A byte, so the minimum lies in 0 through 255 and defaults to 0.
    /// </summary>
    public byte yEmbeddedFileLinkingMinimumCharacters { get; set; } 
    public bool bEnableSampleReconciliation { get; set; } 
    /// <summary>
    /// A non-nullable byte that defaults to 0, unlike the nullable lStatusID in the datum results.
    /// </summary>
    public byte lStatusID { get; set; }
    public string? sConnectionString { get; set; }
}
