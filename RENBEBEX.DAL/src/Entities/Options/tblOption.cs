/*
 * Entity row with a default text of up to 50 characters, local and plural forms of up to 500, an
 * update time and an optional globalisation object id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Options
{
    public class tblOption
    {
        [Key]
        public int lOptionsID { get; set; }

        [StringLength(50)]
        public string sDefault { get; set; }

        [StringLength(500)]
        public string sLocal { get; set; }

        [StringLength(500)]
        public string sPlural { get; set; }

        public DateTime? dtUpdate { get; set; }

        public int? lGlobalisationObjectID { get; set; }

    }
}
