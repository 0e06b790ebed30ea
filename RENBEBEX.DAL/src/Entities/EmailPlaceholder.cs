/*
 * Entity for the tlkpEmailPlaceholder table, where each row pairs a short key with a value and a
 * description, and StringLength caps every text column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities
{
    [Table("tlkpEmailPlaceholder")]
    public class EmailPlaceholder
    {
        [Key]
        [Column("Id")]
        public int Id { get; set; }

        /// <summary>
        /// Key is capped at 20 characters and Value at 30, so longer placeholders fail length
        /// validation.
        /// </summary>
        [Column("sKey")]
        [StringLength(20)]
        public string Key { get; set; }

        [Column("sValue")]
        [StringLength(30)]
        public string Value { get; set; }

        [Column("sDescription")]
        [StringLength(250)]
        public string Description { get; set; }
    }
}
