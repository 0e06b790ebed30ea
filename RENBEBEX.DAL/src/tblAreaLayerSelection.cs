/*
 * Links an area ID to a selection ID. There is no Key attribute, so Id becomes the key through the
 * naming convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblAreaLayerSelection")]
    public class tblAreaLayerSelection
    {
        public int Id { get; set; }
        public int lAreaId { get; set; }
        public int lSelectionId { get; set; }
    }
}
