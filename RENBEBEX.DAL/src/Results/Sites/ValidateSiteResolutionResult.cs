/*
 * Holds a site lookup outcome: id, names, deleted flag, and nullable status and alias id.
 */
namespace RENBEBEX.DAL.Results.Sites
{
    public class ValidateSiteResolutionResult
    {
        public int lSiteId { get; set; }
        public string? sLongName { get; set; }
        public string? sShortName { get; set; }
        public bool bDeleted { get; set; }
        public byte? lStatusId { get; set; }
        /// <summary>
        /// A null lAliasId means no alias value is present.
        /// </summary>
        public int? lAliasId { get; set; }
    }
}
