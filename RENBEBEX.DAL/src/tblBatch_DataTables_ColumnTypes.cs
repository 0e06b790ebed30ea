/*
 * Entity Framework entity describing a column type: a required name, optional text and typed
 * column names, an order value, a resolution procedure, an optional source typed table and column,
 * globalisation ids and an update timestamp. It also holds the tblBatch_DataTable_Column and
 * tblBatch_DataTable_Column_Additions entities that reference the type. Both navigation sets start
 * empty in the constructor.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.Collections.Generic;

    public class tblBatch_DataTables_ColumnTypes
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblBatch_DataTables_ColumnTypes()
        {
            this.tblBatch_DataTable_Column = new HashSet<tblBatch_DataTable_Column>();
            this.tblBatch_DataTable_Column_Additions = new HashSet<tblBatch_DataTable_Column_Additions>();
        }

        /// <summary>
        /// DatabaseGeneratedOption.None means the database does not generate lColumnTypeID, so the
        /// caller must assign a unique value before inserting; a duplicate fails on save.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int lColumnTypeID { get; set; }

        [System.ComponentModel.DataAnnotations.Required()]
        public string sName { get; set; }

        public string sTextColName { get; set; }

        public string sTypedColName { get; set; }

        /// <summary>
        /// Nullable, so a type may have no order value.
        /// </summary>
        public Nullable<int> lOrderID { get; set; }

        public string sResolutionProcedure { get; set; }

        public Nullable<int> lSourceTypedTableID { get; set; }

        public string sSourceTypedColName { get; set; }

        /// <summary>
        /// StringLength(50) makes validation reject longer names on save.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string sOptionsDefaultName { get; set; }

        /// <summary>
        /// Not nullable, so it stays DateTime.MinValue unless assigned.
        /// </summary>
        public System.DateTime dtUpdate { get; set; }

        public Nullable<int> lGlobalisationObjectTypeID { get; set; }

        public Nullable<int> lGlobalisationObjectID { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblBatch_DataTable_Column> tblBatch_DataTable_Column { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblBatch_DataTable_Column_Additions> tblBatch_DataTable_Column_Additions { get; set; }
    }
}
