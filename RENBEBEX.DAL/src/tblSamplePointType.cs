/*
 * Entity for tblSamplePointType. Each row names a type in up to 50 characters, with an int
 * bDeleted, an optional bViewLog flag and an optional short ySpecialTypeID.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblSamplePointType")]
    public class tblSamplePointType
    {
        [Key]
        public int lSamplePointTypeID { get; set; }
        [StringLength(50)]
        public string sSamplePointType { get; set; }
        public int bDeleted { get; set; }
        public bool? bViewLog { get; set; }
        public short? ySpecialTypeID { get; set; }
    }
}
