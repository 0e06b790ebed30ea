/*
 * Maps a user-defined field definition: its type and object-type ids, a required name, order and
 * status, plus collections of its choices, stored values and group links. The constructor creates
 * all three collections empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL
{
    [Table("tblUdf")]
    public class tblUdf
    {
        public tblUdf()
        {
            tblUdfChoices = new HashSet<tblUdfChoice>();
            tblUdfValues = new HashSet<tblUdfValue>();
            tblUdfGroup_Udf = new HashSet<RENBEBEX.DAL.Entities.tblUdfGroup_Udf>();
        }

        [Key]
        public int lUdfId { get; set; }

        public int lUdfTypeId { get; set; }

        public int lObjectTypeId { get; set; }

        [Required]
        [StringLength(100)]
        public string sUdfName { get; set; }

        public int lOrder { get; set; }

        public int lStatusId { get; set; }

        public virtual ICollection<tblUdfChoice> tblUdfChoices { get; set; }

        /// <summary>
        /// tblUdfValues and tblUdfGroup_Udf have no setter, so their constructor-created sets can
        /// be changed in place but never replaced.
        /// </summary>
        public virtual ICollection<tblUdfValue> tblUdfValues { get; }

        public virtual ICollection<RENBEBEX.DAL.Entities.tblUdfGroup_Udf> tblUdfGroup_Udf { get; }
    }
}
