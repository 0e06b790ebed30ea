/*
 * Join row linking an area id to a selection id; Id has no [Key], so its use as the key rests on
 * the mapping conventions.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace RENBEBEX.DAL.Entities.Mapping
{
    [Table("tblAreaLayerSelection")]
    public partial class tblAreaLayerSelection
    {
        public int Id { get; set; }

        public int lAreaId { get; set; }

        public int lSelectionId { get; set; }
    }
}
