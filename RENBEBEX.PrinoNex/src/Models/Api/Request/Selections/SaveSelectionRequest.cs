/*
 * Adds a fully qualified BOL JSONData Selection object to the base selection fields.
 */
using RENBEBEX.BOL.JSONData;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Selections
{
    public class SaveSelectionRequest : BaseSelectionRequest
    {
        public global::RENBEBEX.BOL.JSONData.Selection Selection { get; set; }
    }
}
