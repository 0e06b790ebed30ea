/*
 * Has the same fields as the save request: the inherited ones plus a fully qualified selection
 * object.
 */
using RENBEBEX.BOL.JSONData;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Selection
{
    public class UpdateStoredSelectionRequest : BaseSelectionRequest
    {
        public RENBEBEX.BOL.JSONData.Selection Selection { get; set; }
    }
}
