/*
 * Sends a folder name to check, with an optional folder id that is null when absent.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Selections
{
    public class ValidateFolderRequest
    {
        public int? FolderId { get; set; }

        public string Name { get; set; }
    }
}
