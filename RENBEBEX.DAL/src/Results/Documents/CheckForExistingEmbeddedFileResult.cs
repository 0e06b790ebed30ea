namespace RENBEBEX.DAL.Results.Documents;
#pragma warning disable CS1591
/// <summary>
/// Holds an embedded file id with an update user id and an update date, all non-nullable, so unset
/// values read as 0 or DateTime.MinValue.
/// </summary>
public class CheckForExistingEmbeddedFileResult
{
    public int lEmbeddedFileID { get; set; }
    public int lUpdateUserID { get; set; }
    public DateTime dtUpdate { get; set; }
}
