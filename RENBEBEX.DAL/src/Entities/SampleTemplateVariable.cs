/*
 * Maps each row of tblDetCode_Variable to three integer properties, linking a sample template to a
 * variable with an ordering value.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities
{
    [Table("tblDetCode_Variable")]
    public class SampleTemplateVariable
    {
        [Column("lDetCodeID")]
        public int SampleTemplateId { get; set; }

        [Column("lVariableID")]
        public int VariableId { get; set; }

        [Column("lOrder")]
        public int Order { get; set; }
    }
}
