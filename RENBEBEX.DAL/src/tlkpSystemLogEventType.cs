/*
 * Maps system log event types, each with an integer ID that the application chooses rather than
 * the database, and a name of up to 50 characters.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("tlkpSystemLogEventType")]
    public class tlkpSystemLogEventType
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lEventTypeID { get; set; }
        [StringLength(50)]
        public string sEventType { get; set; }
    }
}
