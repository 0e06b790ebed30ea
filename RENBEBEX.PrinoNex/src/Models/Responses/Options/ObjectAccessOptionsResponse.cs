/*
 * Holds a single flag for managing selections by folder.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class ObjectAccessOptionsResponse
    {
        public bool ManageSelectionsByFolder { get; set; }
    }
}
