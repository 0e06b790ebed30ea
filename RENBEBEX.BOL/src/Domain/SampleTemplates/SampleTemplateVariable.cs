using RENBEBEX.BOL.Domain.Variables;

namespace RENBEBEX.BOL.Domain.SampleTemplates
{
    /// <summary>
    /// Links a template to a variable, with Order giving the variable's position within that
    /// template.
    /// </summary>
    public class SampleTemplateVariable
    {
        /// <summary>
        /// 1. Gets or sets the id of the SampleTemplate
        /// </summary>
        public int SampleTemplateId { get; set; }

        /// <summary>
        /// 2. Gets or set the id of the Variable
        /// </summary>
        public int VariableId { get; set; }

        /// <summary>
        /// 2. Gets or set the order 
        /// </summary>
        public int Order { get; set; }
    }
}
