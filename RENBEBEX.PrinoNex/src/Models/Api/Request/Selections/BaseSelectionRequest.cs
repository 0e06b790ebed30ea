/*
 * Shared base for selection requests: a database id, a language string and an array of selection
 * ids.
 */
using RENBEBEX.BOL.JSONData;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Selections
{
    public class BaseSelectionRequest
    {
        public int DbId { get; set; }
        public string Lang { get; set; }
        public int[] SelectionIds { get; set; }

    }
}
