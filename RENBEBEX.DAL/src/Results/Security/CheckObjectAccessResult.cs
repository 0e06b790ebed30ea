/*
 * Carries a single integer Found value for an object access check, with the same shape as
 * CheckObjectAccessEnabledResult.
 */
namespace RENBEBEX.DAL.Results.Security;

public partial class CheckObjectAccessResult
{
    public int Found { get; set; }
}
