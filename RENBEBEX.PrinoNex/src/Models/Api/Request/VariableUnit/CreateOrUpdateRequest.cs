/*
 * Holds a variable unit's original name and its new name.
 */
using System.Web;

namespace RENBEBEX.PrinoNex.Models.Api.Request.VariableUnit
{
    public class CreateOrUpdateRequest
    {
        public string OriginalName { get; set; }
        public string NewName { get; set; }
    }
}
