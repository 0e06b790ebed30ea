using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Upgrades;

public class tblDatabaseUpdate_ScriptLog
{
    /// <summary>
    /// Supplied by the caller rather than generated, although it has the same name as
    /// tblDatabaseUpdateHistory's key.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int lDatabaseUpdateHistoryID { get; set; }

    public string? sScriptKey { get; set; }
}
