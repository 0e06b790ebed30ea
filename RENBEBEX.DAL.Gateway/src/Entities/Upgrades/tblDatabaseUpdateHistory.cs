/*
 * Records one update script run against the database: when it ran and completed, the script name,
 * id and revision, and a database version date. Every column except the key may be null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Upgrades;

[Table(nameof(tblDatabaseUpdateHistory))]
public class tblDatabaseUpdateHistory
{
    [Key]
    public int lDatabaseUpdateHistoryID { get; set; }

    public DateTime? dtDateRun { get; set; }

    public DateTime? dtDateCompleted { get; set; }

    [StringLength(1000)]
    public string? sScriptName { get; set; }

    public Guid? uScriptID { get; set; }

    public int? lScriptRevision { get; set; }

    public DateTime? dtDatabaseVersion { get; set; }
}
