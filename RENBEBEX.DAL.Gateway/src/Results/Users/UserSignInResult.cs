/*
 * One sign-in record: a long id and the sign-in time as a DateTime.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Users;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class UserSignInResult {
    public long lUserSignInId { get; set; }

    public DateTime dtSignIn { get; set; }
}
