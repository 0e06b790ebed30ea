/*
 * Stores a data widget's secondary axis settings in a one-to-one row whose key is also the
 * widget's id.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Entities
{
    [Table("tblDataWidget_SecondaryAxis")]
    public class tblDataWidget_SecondaryAxis
    {
        /// <summary>
        /// With DatabaseGenerated None the database does not assign this key, so it must be set to
        /// the owning widget's id.
        /// </summary>
        [Key]
        [ForeignKey("tblDataWidget")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lDataWidgetId { get; set; }

        /// <summary>
        /// Ids are held in one string, not as a collection.
        /// </summary>
        public string sSamplePointIds { get; set; }
        public string sVariableIds { get; set; }
        public double? dYAxisMax { get; set; }
        public double? dYAxisMin { get; set; }

        public virtual tblDataWidget tblDataWidget { get; set; }
    }
}
