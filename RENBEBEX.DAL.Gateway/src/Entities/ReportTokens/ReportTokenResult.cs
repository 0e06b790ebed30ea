/*
 * Plain row shape for a report token: ids, user name, token hash, status, deletion flag and
 * timestamps, with no behaviour of its own.
 */
namespace RENBEBEX.DAL.Gateway.Entities.ReportTokens;

public class ReportTokenResult {
    public int lReportTokenId { get; set; }

    public DateTime? dtCreated { get; set; }

    public string sUserName { get; set; }

    /// <summary>
    /// Defaults to empty, so this field is never null on a new instance; sUserName has no such
    /// default and starts null.
    /// </summary>
    public string sTokenHash { get; set; } = string.Empty;

    public DateTime dtUpdated { get; set; }

    public int lStatusId { get; set; }

    public bool bDeleted { get; set; }
}
