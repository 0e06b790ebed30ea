/*
 * Carries a folder name and an optional folder id, which is null when none is given.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Selection
{
    public class ValidateFolderRequest
    {
        public int? FolderId { get; set; }
        public string Name { get; set; }
    }
}
