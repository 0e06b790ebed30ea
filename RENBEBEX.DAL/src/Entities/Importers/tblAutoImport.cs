/*
 * Entity row holding one import definition: its source location and connection, separator and
 * string indicator, blank and error replacement values, failure and commit flags, an optional
 * pre-processing script, default ids for sample point, site, variable, unit, source and sample
 * type, and the aliases attached to it. Several b-prefixed settings are stored as int or int?
 * rather than bool, so readers must treat them as numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.Aliases;

namespace RENBEBEX.DAL.Entities.Importers
{
    [Table("tblAutoImport")]
    public class tblAutoImport
    {
        public tblAutoImport()
        {
            // The alias set starts empty, so a new import can collect aliases before it is saved.
            tblAlias = new HashSet<tblAlias>();
        }

        [Key]
        public int lAutoImportID { get; set; }

        [StringLength(100)]
        public string sName { get; set; }

        [StringLength(500)]
        public string sLocation { get; set; }

        [StringLength(100)]
        public string sBaseStyle { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        public int? lUpdateUserID { get; set; }

        public DateTime? dtUpdate { get; set; }

        [StringLength(10)]
        public string sSeperator { get; set; }

        [StringLength(10)]
        public string sStringIndicator { get; set; }

        /// <summary>
        /// An int, not a bool, as are bCreateMissedResolves, bCommit, bAllFail, bClearAll and
        /// bForceResolveColumn, so conditions on them must compare against a number.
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
        /// Marked as database-computed, so the value is read back from the database and anything
        /// set in code is not written on save.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        [StringLength(500)]
        public string sConnectionString { get; set; }

        public int bForceResolveColumn { get; set; }

        [StringLength(25)]
        public string sDataSourceProgID { get; set; }

        [StringLength(25)]
        public string sDataFormatProgID { get; set; }

        [StringLength(150)]
        public string sDataSourceSettings { get; set; }

        [StringLength(150)]
        public string sDataFormatSettings { get; set; }

        public int? bImportWizard { get; set; }

        public int? bHorizontal { get; set; }

        public int? lTypeOfData { get; set; }

        [StringLength(1000)]
        public string sFieldsAssigned { get; set; }

        public int? lLinesToRemove { get; set; }

        public bool bMultiRowHeader { get; set; }

        /// <summary>
        /// Mapped to an ntext column, so unlike the other strings here it has no length cap.
        /// </summary>
        [Column(TypeName = "ntext")]
        public string sPreProcessScript { get; set; }

        public bool? bDoNotOverwrite { get; set; }

        public int? lDateFormat { get; set; }

        /// <summary>
        /// A byte, so status ids range from 0 to 255, and null means no status.
        /// </summary>
        public byte? lStatusID { get; set; }

        public bool? bAutoApproved { get; set; }

        [StringLength(200)]
        public string sEmbedFilter { get; set; }

        public bool? bEmbedBatch { get; set; }

        public bool? bEmbedSamplePoint { get; set; }

        public bool? bEmbedSampleReference { get; set; }

        public bool? bEmbedLabReference { get; set; }

        public int? lDataTypeID { get; set; }

        public bool? bDropDown { get; set; }

        public bool? bClearDuplicates { get; set; }

        public int? lSamplePointId { get; set; }

        public int? lSiteId { get; set; }

        public int? lVariableId { get; set; }

        public int? lUnitId { get; set; }

        public int? lSourceId { get; set; }

        public int? lSampleTypeId { get; set; }

        /// <summary>
        /// The only string here marked nullable with ?, and it has no length cap.
        /// </summary>
        public string? sImporterCulture { get; set; }

        public virtual ICollection<tblAlias> tblAlias { get; set; }
    }
}
