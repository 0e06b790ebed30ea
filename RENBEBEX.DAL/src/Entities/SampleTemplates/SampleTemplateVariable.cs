/*
 * Links variables to sample templates in tblDetCode_Variable, giving each variable its order
 * within the template.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.SampleTemplates
{
    [Table("tblDetCode_Variable")]
    public class SampleTemplateVariable
    {
        /// <summary>
        /// Because the key is the template and variable pair, each variable can appear at most once
        /// in a given template.
        /// </summary>
        [Key]
        [Column("lDetCodeID", Order = 1)]
        public int SampleTemplateId { get; set; }

        [Key]
        [Column("lVariableID", Order = 2)]
        public int VariableId { get; set; }

        [Column("lOrder")]
        public int Order { get; set; }
    }
}
