/*
 * Single switch for managing selections by folder; false unless supplied.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Options
{
    public class ObjectAccessOptionsRequest
    {
        public bool ManageSelectionsByFolder { get; set; }
    }
}
