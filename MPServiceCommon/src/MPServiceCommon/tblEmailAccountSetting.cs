/*
 * Maps one email account's settings for both incoming and outgoing mail: the servers, ports,
 * protocol, encryption, credentials, and the date from which to download. Two byte codes link to
 * lookup rows.
 */
namespace MPServiceCommon
{
    using System;
    
    public class tblEmailAccountSetting
    {
        public int lEmailAccountSettingsID { get; set; }
        public string sSettingsLocation { get; set; }
        public string sAccountName { get; set; }
        public string sPassword { get; set; }
        public string sAgentName { get; set; }
        public string sSMTPServer { get; set; }
        public string sFooter { get; set; }
        public string sEmailAddress { get; set; }
        public Nullable<int> lAuthentication { get; set; }
        public string sIncomingServer { get; set; }
        /// <summary>
        /// This byte code pairs with the tblIncomingProtocol navigation below. The mapping decides
        /// which lookup row it selects.
        /// </summary>
        public byte yIncomingProtocol { get; set; }
        public int lIncomingPort { get; set; }
        public int lOutgoingPort { get; set; }
        public bool bRemoveFromServer { get; set; }
        /// <summary>
        /// This byte code pairs with the tblEmailEncryptionType navigation below, in the same way
        /// as yIncomingProtocol.
        /// </summary>
        public byte yEncryption { get; set; }
        /// <summary>
        /// Null means no download-from date is set.
        /// </summary>
        public Nullable<System.DateTime> dtDownloadFrom { get; set; }
        public bool bExplicitSSLRequired { get; set; }
        public int lPasswordFormat { get; set; }
    
        public virtual tblEmailEncryptionType tblEmailEncryptionType { get; set; }
        public virtual tblIncomingProtocol tblIncomingProtocol { get; set; }
    }
}
