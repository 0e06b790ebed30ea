/*
 * Connection details for one registered database: server and database names, and optional user
 * name and password. It adds flags for plain-text storage and Windows authentication, an update
 * date and a deletion flag.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Databases;

// ReSharper disable IdentifierTypo

[SuppressMessage(
    "ReSharper",
    "IdentifierTypo",
    Justification = "Named to conform to schema type"
)]
[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class usp_Database_Load_Result {
    public int lDatabaseId { get; set; }

    public string? Description { get; set; }

    public string? ServerName { get; set; }

    public string? DatabaseName { get; set; }

    public DateTime? dtUpdate { get; set; }

    public bool? bDeleted { get; set; }

    /// <summary>
    /// IsPlainText and IsWinAuth are plain bools, unlike the nullable bDeleted, so they read false
    /// when unset rather than null.
    /// </summary>
    public bool IsPlainText { get; set; }

    public string? Username { get; set; }

    public string? Password { get; set; }

    public bool IsWinAuth { get; set; }
}
