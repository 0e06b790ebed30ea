/*
 * Carries one auto-import settings row as plain get/set properties with no logic, so each value is
 * whatever the filling code assigned. The int, bool and other non-nullable value members cannot
 * hold null, so a null from the source has nowhere to go in them, while the ? members may be left
 * null. Similar yes/no members are typed differently: some are int, some bool and some bool?.
 * Callers must therefore test each one by its own type.
 */
using System;
namespace RENBEBEX.DAL.SprocResults.AutoImporters
{
    public class AutoImportResult
    {
        public int lAutoImportID { get; set; }
        public string sName { get; set; }
        public string? sLocation { get; set; }
        public string? sBaseStyle { get; set; }
        public string sComment { get; set; }
        public int? lUpdateUserID { get; set; }
        public DateTime? dtUpdate { get; set; }
        public string sSeperator { get; set; }
        public string sStringIndicator { get; set; }
        /// <summary>
        /// bTrim and the other int flags hold numbers, not bools, so callers test them with
        /// comparisons such as bTrim != 0. Nothing here rejects a value other than 0 or 1.
        /// </summary>
        public int bTrim { get; set; }
        public int bCreateMissedResolves { get; set; }
        public string sBlankReplacementValue { get; set; }
        public string sErrorValue { get; set; }
        public string sErrorReplacement { get; set; }
        public int bCommit { get; set; }
        public int bAllFail { get; set; }
        public int bClearAll { get; set; }
        public string sRecordComment { get; set; }
        /// <summary>
        /// bDeleted is a plain bool while nearby flags are int, so an instance that has not been
        /// filled reads false here.
        /// </summary>
        public bool bDeleted { get; set; }
        public int bForceResolveColumn { get; set; }
        public string? sDataSourceProgID { get; set; }
        public string? sDataFormatProgID { get; set; }
        public string sDataSourceSettings { get; set; }
        public string? sDataFormatSettings { get; set; }
        public int? bImportWizard { get; set; }
        public int? bHorizontal { get; set; }
        public int? lTypeOfData { get; set; }
        public string? sFieldsAssigned { get; set; }
        public int? lLinesToRemove { get; set; }
        public int? lHeaderRows { get; set; }
        public string? sPreProcessScript { get; set; }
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
        public string? UpdateUsername { get; set; }
        public int? lVariableID { get; set; }
        public int? lUnitID { get; set; }
        public int? lSiteID { get; set; }
        public int? lSamplePointID { get; set; }
        public int? lSourceID { get; set; }
        public int? lSampleTypeID { get; set; }
        public string? sImporterCulture { get; set; }
    }
}
