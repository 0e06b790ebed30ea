/*
 * Adds a selection object. Its type is fully qualified because Selection here would name the
 * enclosing namespace.
 */
using RENBEBEX.BOL.JSONData;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Selection
{
    public class SaveSelectionRequest : BaseSelectionRequest
    {
        public RENBEBEX.BOL.JSONData.Selection Selection { get; set; }
    }
}
