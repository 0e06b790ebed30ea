/*
 * Stores one gateway flag as a byte id, which is the key, and a byte value.
 */
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Gateway.Entities.Upgrades;

public class tblGatewayFlag
{
    [Key]
    public byte FlagID { get; set; }

    public byte ValueID { get; set; }
}
