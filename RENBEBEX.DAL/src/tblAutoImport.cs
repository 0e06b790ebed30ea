/*
 * An auto import definition: where and how source data is read, how values are cleaned and
 * resolved, what default IDs are stamped on imported rows, and the aliases that belong to it. The
 * constructor seeds an empty alias set, and each tblAlias row points back through lAutoImportID.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblAutoImport")]
    public class tblAutoImport
    {
        public tblAutoImport()
        {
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
        /// Several flags here, such as bTrim, bCommit, bAllFail and bClearAll, are int rather than
        /// bool, so code tests them against numbers. Later options such as bDoNotOverwrite use
        /// bool? instead, where null is a third state beside true and false.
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
        /// Computed: the database supplies this value and it is read back after saves, so setting
        /// it in code does not change the stored row.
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

        public int? lHeaderRows { get; set; }

        /// <summary>
        /// Mapped to the ntext column type, so this class puts no length limit on the script,
        /// unlike the StringLength-capped text fields around it.
        /// </summary>
        [Column(TypeName = "ntext")]
        public string sPreProcessScript { get; set; }

        public bool? bDoNotOverwrite { get; set; }

        public int? lDateFormat { get; set; }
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

        /// <summary>
        /// These optional IDs, from lSamplePointId to lSampleTypeId, are plain values with no
        /// navigation properties, so each is resolved by a separate lookup.
        /// </summary>
        public int? lSamplePointId { get; set; }

        public int? lSiteId { get; set; }

        public int? lVariableId { get; set; }

        public int? lUnitId { get; set; }

        public int? lSourceId { get; set; }

        public int? lSampleTypeId { get; set; }

        public string sImporterCulture { get; set; }

        public virtual ICollection<tblAlias> tblAlias { get; set; }
    }
}
