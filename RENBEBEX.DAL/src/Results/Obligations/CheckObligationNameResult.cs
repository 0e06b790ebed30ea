/*
 * Carries an obligation's id, deleted flag, optional status and name, with the name starting as an
 * empty string rather than null.
 */
namespace RENBEBEX.DAL.Results.Obligations;

public partial class CheckObligationNameResult
{
    public int lObligationID { get; set; }

    public bool bDeleted { get; set; }

    /// <summary>
    /// Nullable byte, so a status is either absent or a value from 0 to 255.
    /// </summary>
    public byte? lStatusID { get; set; }

    public string sName { get; set; } = string.Empty;
}
