/*
 * Maps tblAutoImportHistory, a wide flat row that records auto-import settings under its own key
 * lAutoImportHistoryID. These settings include location, base style, site, variable, separator,
 * error and blank replacement values, data source and format settings, and a set of embed flags.
 * The older flags are non-nullable ints, so an unset one is saved as 0. The later flags are
 * nullable ints or bools, where null is a third state distinct from false or 0. All text limits
 * are checked when saving.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblAutoImportHistory")]
    public class tblAutoImportHistory
    {
        /// <summary>
        /// By Entity Framework convention, this lone int key is generated on insert.
        /// </summary>
        [Key]
        public int lAutoImportHistoryID { get; set; }
        
        /// <summary>
        /// Nullable and not a key, so a history row can exist without an auto-import ID. Several
        /// rows can share the same ID.
        /// </summary>
        public Nullable<int> lAutoImportID { get; set; }
        
        [StringLength(100)]
        public string sName { get; set; }
        
        [StringLength(500)]
        public string sLocation { get; set; }
        
        [StringLength(100)]
        public string sBaseStyle { get; set; }
        
        [StringLength(50)]
        public string sSite { get; set; }
        
        [StringLength(50)]
        public string sSamplePoint { get; set; }
        
        /// <summary>
        /// Limited to 1000 characters. Longer text fails validation on save rather than being cut
        /// off.
        /// </summary>
        [StringLength(1000)]
        public string sVariable { get; set; }
        
        [StringLength(50)]
        public string sSource { get; set; }
        
        [StringLength(1000)]
        public string sComment { get; set; }
        
        public Nullable<int> lUpdateUserID { get; set; }
        
        public Nullable<System.DateTime> dtUpdate { get; set; }
        
        [StringLength(50)]
        public string sUnit { get; set; }
        
        /// <summary>
        /// The separator text is limited to 10 characters.
        /// </summary>
        [StringLength(10)]
        public string sSeperator { get; set; }
        
        [StringLength(10)]
        public string sStringIndicator { get; set; }
        
        /// <summary>
        /// These flags are stored as non-nullable ints rather than bools. The mapping accepts any
        /// integer, and an unset flag is 0.
        /// </summary>
        public int bTrim { get; set; }
        
        public int bCreateMissedResolves { get; set; }
        
        [StringLength(50)]
        public string sBlankReplacementValue { get; set; }
        
        [StringLength(50)]
        public string sErrorValue { get; set; }
        
        [StringLength(50)]
        public string sErrorReplacement { get; set; }
        
        public int bCommit { get; set; }
        
        public int bAllFail { get; set; }
        
        public int bClearAll { get; set; }
        
        [StringLength(1000)]
        public string sRecordComment { get; set; }
        
        /// <summary>
        /// A plain int here rather than a computed column, so the value set in code is the value
        /// stored.
        /// </summary>
        public int bDeleted { get; set; }
        
        /// <summary>
        /// Limited to 500 characters, so a longer connection string fails validation on save.
        /// </summary>
        [StringLength(500)]
        public string sConnectionString { get; set; }
        
        public int bForceResolveColumn { get; set; }
        
        /// <summary>
        /// The two prog ID fields allow only 25 characters each.
        /// </summary>
        [StringLength(25)]
        public string sDataSourceProgID { get; set; }
        
        [StringLength(25)]
        public string sDataFormatProgID { get; set; }
        
        /// <summary>
        /// The data source and data format settings allow only 150 characters each.
        /// </summary>
        [StringLength(150)]
        public string sDataSourceSettings { get; set; }
        
        [StringLength(150)]
        public string sDataFormatSettings { get; set; }
        
        /// <summary>
        /// These nullable ints keep null distinct from 0, unlike the earlier int flags.
        /// </summary>
        public Nullable<int> bImportWizard { get; set; }
        
        public Nullable<int> bHorizontal { get; set; }
        
        public Nullable<int> lTypeOfData { get; set; }
        
        [StringLength(1000)]
        public string sFieldsAssigned { get; set; }
        
        public Nullable<int> lLinesToRemove { get; set; }
        
        public Nullable<int> lHeaderRows { get; set; }
        
        [StringLength(50)]
        public string sSampleType { get; set; }
        
        /// <summary>
        /// A nullable bool, so it can be true, false or null.
        /// </summary>
        public Nullable<bool> bDoNotOverwrite { get; set; }
        
        public Nullable<int> lDateFormat { get; set; }
        
        /// <summary>
        /// Stored as a nullable byte, so only null or 0 to 255 fit.
        /// </summary>
        public Nullable<byte> lStatusID { get; set; }
        
        public Nullable<bool> bAutoApproved { get; set; }
        
        /// <summary>
        /// Limited to 200 characters.
        /// </summary>
        [StringLength(200)]
        public string sEmbedFilter { get; set; }
        
        /// <summary>
        /// The embed, drop-down and clear-duplicates flags are nullable bools, so null can be saved
        /// alongside true and false.
        /// </summary>
        public Nullable<bool> bEmbedBatch { get; set; }
        
        public Nullable<bool> bEmbedSamplePoint { get; set; }
        
        public Nullable<bool> bEmbedSampleReference { get; set; }
        
        public Nullable<bool> bEmbedLabReference { get; set; }
        
        public Nullable<bool> bDropDown { get; set; }
        
        public Nullable<bool> bClearDuplicates { get; set; }
    }
}
