/*
 * Carries a variable id, a variable type id and the option strings for that type.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Variable
{
    public class VariableTypeSettingsRequest
    {
        public int VariableId { get; set; }
        public int VariableTypeId { get; set; }
        public IEnumerable<string> Options { get; set; }
    }
}
