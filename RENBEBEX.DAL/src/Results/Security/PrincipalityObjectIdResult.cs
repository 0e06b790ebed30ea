/*
 * Holds a principality object id as a string, which starts empty rather than null.
 */
namespace RENBEBEX.DAL.Results.Security;

public partial class PrincipalityObjectIdResult
{
    public string sPrincipalityObjectId { get; set; } = string.Empty;
}
