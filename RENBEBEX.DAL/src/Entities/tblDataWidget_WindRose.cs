/*
 * Holds the wind rose settings of one data widget, keyed by that widget's id: sample point, speed
 * and direction variables, segment count and speed range.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using RENBEBEX.DAL.Entities.Dashboards;

namespace RENBEBEX.DAL.Entities
{
    [Table("tblDataWidget_WindRose")]
    public class tblDataWidget_WindRose
    {
        /// <summary>
        /// The caller sets this to the parent widget's id, because DatabaseGenerated None stops the
        /// database from generating it.
        /// </summary>
        [Key]
        [ForeignKey("tblDataWidget")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lDataWidgetId { get; set; }

        public int lSamplePointId { get; set; }
        public int lWindSpeedVariableId { get; set; }
        public int lWindDirectionVariableId { get; set; }
        public int lSegments { get; set; }
        public decimal dMinSpeed { get; set; }
        public decimal dMaxSpeed { get; set; }

        public virtual tblDataWidget tblDataWidget { get; set; }
    }
}
