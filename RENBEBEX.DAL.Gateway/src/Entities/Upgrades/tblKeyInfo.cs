using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Upgrades;

/// <summary>
/// A table that should contain a single record which is stored the version number of the database.
/// The version number has 4 parts : Major Version Number, Minor Version Number, Revision, Build.
/// </summary>
[Table(nameof(tblKeyInfo))]
public class tblKeyInfo
{
    /// <summary>
    /// The current version of the database.
    /// </summary>
    [StringLength(19)]
    public string sDatabaseVersion { get; set; }

    /// <summary>
    /// A string representation of the database type. Used by the upgrade scripts.
    /// </summary>
    [StringLength(50)]
    public string sDatabaseType { get; set; }

    /// <summary>
    /// The integer key. This should be the only row in the table.
    /// </summary>
    public int ID { get; set; }

    /// <summary>
    /// The last upgrade script applied. These values match the script fields in
    /// tblDatabaseUpdateHistory.
    /// </summary>
    public Guid? uLastScriptID { get; set; }

    [StringLength(1000)]
    public string? sLastScriptName { get; set; }

    public int? lScriptRevision { get; set; }

    /// <summary>
    /// The current date of the database structure (used this to detect the difference between the actual structure and what's on the database.
    /// </summary>
    public DateTime? dtDatabaseStructure { get; set; }

    /// <summary>
    /// The lowest client version needed for each part. If any part is null, that part is not
    /// checked.
    /// </summary>
    public byte? lMinMP5Major { get; set; }

    public byte? lMinMP5Minor { get; set; }

    public byte? lMinMP5Revision { get; set; }

    /// <summary>
    /// The same minimum version rule, applied to the web client.
    /// </summary>
    public byte? lMinWebMajor { get; set; }

    public byte? lMinWebMinor { get; set; }

    public byte? lMinWebRevision { get; set; }

    /// <summary>
    /// Limited to 19 characters, the same as sDatabaseVersion.
    /// </summary>
    [StringLength(19)]
    public string? sWebVersion { get; set; }
}
