/*
 * Holds one switch for managing selections by folder, false by default.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    public class ObjectAccessOptionsRequest
    {
        public bool ManageSelectionsByFolder { get; set; }
    }
}
