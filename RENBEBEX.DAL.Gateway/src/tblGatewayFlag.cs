/*
 * Entity pairing a byte FlagID key with a byte ValueID; no Table attribute names its table.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway
{
    public class tblGatewayFlag
    {
        [Key]
        public byte FlagID { get; set; }

        public byte ValueID { get; set; }

    }
}
