/*
 * Maps a threshold level for one variable: a name, optional upper and lower limits, action text,
 * type and compliance-threshold ids, a preset flag, audit fields and a status byte.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblThresholdLevel")]
    public class tblThresholdLevel
    {
        [Key]
        public int lThresholdLevelID { get; set; }

        [StringLength(160)]
        public string sName { get; set; }

        public int lUpdateUserID { get; set; }

        public DateTime? dtUpdate { get; set; }

        [StringLength(1000)]
        public string sAction { get; set; }

        /// <summary>
        /// Each limit is nullable on its own, so a level can hold only an upper bound or only a
        /// lower bound.
        /// </summary>
        public double? dUpperLimit { get; set; }

        public double? dLowerLimit { get; set; }

        public int lVariableID { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        /// <summary>
        /// Computed by the database. It is left out of inserts and updates and read back after
        /// saving.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        public int? lThresholdLevelTypeID { get; set; }

        public bool bPreset { get; set; }

        public int? lComplianceThresholdID { get; set; }

        public byte? lStatusID { get; set; }
    }
}
