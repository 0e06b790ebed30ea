/*
 * Holds one email account settings row, with each property bound by a [Column] attribute to a
 * column of the same name. The string members and dtDownloadFrom are nullable. The ports,
 * authentication, protocol, encryption and removal flag are not, so an instance that has not been
 * filled reads 0 or false in each.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.SprocResults.Emails
{
    public class EmailAccountSettingsResult
    {
        [Column("lEmailAccountSettingsId")]
        public int lEmailAccountSettingsId { get; set; }
        [Column("sSettingsLocation")]
        public string? sSettingsLocation { get; set; }
        [Column("sAccountName")]
        public string? sAccountName { get; set; }
        [Column("sPassword")]
        public string? sPassword { get; set; }
        [Column("sAgentName")]
        public string? sAgentName { get; set; }
        [Column("sSMTPServer")]
        public string? sSMTPServer { get; set; }
        [Column("sFooter")]
        public string? sFooter { get; set; }
        [Column("sEmailAddress")]
        public string? sEmailAddress { get; set; }
        [Column("lAuthentication")]
        public int lAuthentication { get; set; }
        [Column("sIncomingServer")]
        public string? sIncomingServer { get; set; }
        /// <summary>
        /// yIncomingProtocol and yEncryption are bytes, limited to 0 to 255. lIncomingPort and
        /// lOutgoingPort are ints with no range check here.
        /// </summary>
        [Column("yIncomingProtocol")]
        public byte yIncomingProtocol { get; set; }
        [Column("lIncomingPort")]
        public int lIncomingPort { get; set; }
        [Column("lOutgoingPort")]
        public int lOutgoingPort { get; set; }
        [Column("bRemoveFromServer")]
        public bool bRemoveFromServer { get; set; }
        [Column("yEncryption")]
        public byte yEncryption { get; set; }
        [Column("dtDownloadFrom")]
        public DateTime? dtDownloadFrom { get; set; }
    }
}
