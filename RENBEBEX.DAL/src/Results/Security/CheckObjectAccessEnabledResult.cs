/*
 * Carries a single integer Found value for an access-enabled check.
 */
namespace RENBEBEX.DAL.Results.Security;

public partial class CheckObjectAccessEnabledResult
{
    public int Found { get; set; }
}
