/*
 * Entity for the tblVariable table, keyed by lVariableID. It holds names, physical limits, decimal
 * places, ordering, a CAS number, a colour and five UDF strings, each capped by its StringLength.
 * Each variable links to one Unit through lUnitID and the tblUnit navigation. bDeleted is produced
 * by the database, not by code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblVariable")]
    public class tblVariable
    {
        [Key]
        public int lVariableID { get; set; }

        [StringLength(1000)]
        public string? sLongName { get; set; }

        [StringLength(1000)]
        public string? sShortName { get; set; }

        public int lUpdateUserID { get; set; }

        public DateTime? dtUpdate { get; set; }

        public double? dLessThanMultiplier { get; set; }

        public double? dPhysicalMin { get; set; }

        public double? dPhysicalMax { get; set; }

        /// <summary>
        /// ForeignKey points to the tblUnit navigation below, so lUnitID is the key that links a
        /// variable to its unit. As a non-nullable int it always holds a value.
        /// </summary>
        [ForeignKey("tblUnit")]
        [Column("lUnitID")]
        public int lUnitID { get; set; }
        public int? lDecimalPlaces { get; set; }

        [StringLength(1000)]
        public string? sComment { get; set; }

        /// <summary>
        /// Computed means the database produces this value on insert and update. A value set in
        /// code is not written back.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        public int? lOrder { get; set; }

        public bool bPreset { get; set; }

        [StringLength(100)]
        public string? sCASNumber { get; set; }

        [StringLength(100)]
        public string? sUDF1 { get; set; }

        [StringLength(100)]
        public string? sUDF2 { get; set; }

        [StringLength(100)]
        public string? sUDF3 { get; set; }

        [StringLength(100)]
        public string? sUDF4 { get; set; }

        [StringLength(100)]
        public string? sUDF5 { get; set; }

        public bool? bKey { get; set; }

        public int? iVariableTypeID { get; set; }

        public byte? lStatusID { get; set; }

        [StringLength(20)]
        public string? sColour { get; set; }

        /// <summary>
        /// Navigation to the unit named by lUnitID. It stays null unless the unit has been loaded.
        /// </summary>
        public virtual Entities.Variables.Unit? tblUnit { get; set; }
    }
}
