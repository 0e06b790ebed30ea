namespace RENBEBEX.DAL.Results.Importers;
#pragma warning disable CS1591

/// <summary>
/// Holds one row of import configuration whose members are a subset of AutoImportResult's, each
/// with the same type there. The members AutoImportResult adds are absent here:
/// bCommitPartialDuplicate, UpdateUsername, the six default ids, the embedded file linking
/// settings, bEnableSampleReconciliation and lStatusID.
/// </summary>
public class sp_ListAutoImport_Result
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
    /// Typed int rather than bool, like bCreateMissedResolves, bCommit, bAllFail, bClearAll and
    /// bForceResolveColumn, so each needs a numeric test.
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
    /// <summary>
    /// Sits between bDeleted and bForceResolveColumn here, while AutoImportResult lists it last.
    /// </summary>
    public string? sConnectionString { get; set; }
    public int bForceResolveColumn { get; set; }
    public string? sDataSourceProgID { get; set; }
    public string? sDataFormatProgID { get; set; }
    public string? sDataSourceSettings { get; set; }
    public string? sDataFormatSettings { get; set; }
    /// <summary>
    /// bImportWizard and bHorizontal are int?, so null, 0 and other numbers must all be handled.
    /// </summary>
    public int? bImportWizard { get; set; }
    public int? bHorizontal { get; set; }
    public int? lTypeOfData { get; set; }
    public string? sFieldsAssigned { get; set; }
    public int? lLinesToRemove { get; set; }
    public bool bMultiRowHeader { get; set; }
    public string? sPreProcessScript { get; set; }
    /// <summary>
    /// Nullable bool with three states, like bAutoApproved, the bEmbed members, bDropDown and
    /// bClearDuplicates.
    /// </summary>
    public bool? bDoNotOverwrite { get; set; }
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
    public string? sImporterCulture { get; set; }
}
