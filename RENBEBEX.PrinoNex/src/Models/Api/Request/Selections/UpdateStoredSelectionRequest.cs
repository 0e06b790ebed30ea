/*
 * Same shape as SaveSelectionRequest: the base selection fields plus a fully qualified JSONData
 * Selection.
 */
using RENBEBEX.BOL.JSONData;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Selections
{
    public class UpdateStoredSelectionRequest : BaseSelectionRequest
    {
        public global::RENBEBEX.BOL.JSONData.Selection Selection { get; set; }
    }
}
