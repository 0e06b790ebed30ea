/*
 * Holds the settings of one e-mail account in client form and can be filled from a
 * tblEmailAccountSetting row. The row constructor converts each column to its client type. Strings
 * go through Convert.ToString, and ports and flags through Convert. Byte or integer codes are cast
 * straight to the matching enums, and a missing authentication code stays null.
 */
using System;

using RENBEBEX.BOL.Enums;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.ClientData.EmailProcessor
{
    public class EmailAccountSettings
    {
        public int EmailAccountSettingsID { get; set; }
        public string SettingsLocation { get; set; }
        public string AccountName { get; set; }
        public string Password { get; set; }
        public string AgentName { get; set; }
        public string SMTPServer { get; set; }
        public string Footer { get; set; }
        public string EmailAddress { get; set; }
        public EmailAuthenticationType? Authentication { get; set; }
        public string IncomingServer { get; set; }
        public EmailIncomingProtocol IncomingProtocol { get; set; }
        public int IncomingPort { get; set; }
        public int OutgoingPort { get; set; }
        public bool RemoveFromServer { get; set; }
        public EmailEncryptionType Encryption { get; set; }
        public DateTime? dtDownloadFrom { get; set; }
        public string dtDownloadFromString { get; set; }
        public bool ExplicitSSLRequired { get; set; }
        public EmailPasswordFormat PasswordFormat { get; set; }

        public EmailAccountSettings()
        {

        } 

        public EmailAccountSettings(tblEmailAccountSetting e)
        {
            this.EmailAccountSettingsID = Convert.ToInt32(e.lEmailAccountSettingsID);
            this.SettingsLocation = Convert.ToString(e.sSettingsLocation);
            this.AccountName = Convert.ToString(e.sAccountName);
            this.Password = Convert.ToString(e.sPassword);
            this.AgentName = Convert.ToString(e.sAgentName);
            this.SMTPServer = Convert.ToString(e.sSMTPServer);
            this.Footer = Convert.ToString(e.sFooter);
            this.EmailAddress = Convert.ToString(e.sEmailAddress);
            // A null lAuthentication stays null instead of becoming the enum's zero member; any
            // other number is cast even if the enum defines no member for it.
            this.Authentication = (e.lAuthentication == null) ? (EmailAuthenticationType?)null : (EmailAuthenticationType)e.lAuthentication;
            this.IncomingServer = Convert.ToString(e.sIncomingServer);
            this.IncomingProtocol = (EmailIncomingProtocol)e.yIncomingProtocol;
            // Convert.ToInt32 turns a null into 0, so a missing port reads as 0.
            this.IncomingPort = Convert.ToInt32(e.lIncomingPort);
            this.OutgoingPort = Convert.ToInt32(e.lOutgoingPort); 
            // Convert.ToBoolean gives false for a null flag.
            this.RemoveFromServer = Convert.ToBoolean(e.bRemoveFromServer);
            this.Encryption = (EmailEncryptionType)e.yEncryption;
            this.dtDownloadFrom = e.dtDownloadFrom;
            // The short date text follows the current culture, and an empty string means there is
            // no download start date.
            this.dtDownloadFromString = Convert.ToString((e.dtDownloadFrom.HasValue ) ? e.dtDownloadFrom.Value.ToShortDateString() : "");
            this.ExplicitSSLRequired = Convert.ToBoolean(e.bExplicitSSLRequired);
        }

        
    }          
}
