using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Upgrades;

/// <summary>
/// Tables places a flag on the database that tells it to update, only if the flag is set will it do this.
/// </summary>
public class tblDatabaseUpdateFlag
{
    /// <summary>
    /// The key is made up of the database id and FlagID. The column order shown here sets the order
    /// of the parts in that key.
    /// </summary>
    [Column(Order = 0)]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int lDatabaseID { get; set; }

    /// <summary>
    /// A flag value is a single byte, so it ranges from 0 to 255.
    /// </summary>
    [Column(Order = 1)]
    public byte FlagID { get; set; }

    public virtual tblDatabase tblDatabase { get; set; } = null!;
}
