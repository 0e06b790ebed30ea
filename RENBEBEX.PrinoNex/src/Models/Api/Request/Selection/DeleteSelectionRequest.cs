/*
 * Adds a single SelectionId to the database, language and id fields it inherits.
 */
using RENBEBEX.BOL.JSONData;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Selection
{
    public class DeleteSelectionRequest : BaseSelectionRequest
    {
        public int SelectionId { get; set; }
    }
}
