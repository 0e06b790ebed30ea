/*
 * Maps tblEmailTokens rows, each linking a placeholder id and an object type id to an optional
 * default text id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities
{
    [Table("tblEmailTokens")]
    public class EmailToken
    {
        [Column("Id")]
        [Key]
        public int Id { get; set; }

        [Column("lEmailPlaceholderId")]
        public int EmailPlaceholderId { get; set; }

        [Column("lObjectTypeId")]
        public int ObjectType { get; set; }

        /// <summary>
        /// Nullable, so a token can exist without any default text.
        /// </summary>
        [Column("lDefaultTextId")]
        public int? DefaultTextId { get; set; }
    }   
}
