/*
 * Holds one variable of a template code: ids, names, unit, a type id and field instruction text.
 */
namespace RENBEBEX.DAL.Results.SampleTemplates
{
    public class SampleTemplateVariableResult
    {
        public int lVariableID { get; set; }
        public int lDetCodeID { get; set; }
        public string? sLongName { get; set; }
        public string? sShortName { get; set; }
        public string? sUnit { get; set; }
        /// <summary>
        /// iVariableTypeId is a required int that defaults to 0.
        /// </summary>
        public int iVariableTypeId { get; set; }
        public string? sFieldInstruction { get; set; }
    }
}
