using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblDefaults")]
    public class DefaultEmailTemplateResult
    {
        /// <summary>
        /// The primary key column for this table.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("lDefaultID")]
        public int Id { get; set; }

        /// <summary>
        /// The value of the lookup, normally this is HTML code for an email.
        /// </summary>
        [Column("sDefault")]
        public string Default { get; set; }
    }
}
