/*
 * Declares a mail builder's surface over Limilabs.Mail types as an interface, so code can depend
 * on it instead of on a concrete builder. Callers set headers, addresses and body text through the
 * properties and add parts, signing, encryption or DKIM through the methods. Create or one of the
 * CreateFrom methods then yields an IMail.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Limilabs.Mail;
using Limilabs.Mail.Appointments;
using Limilabs.Mail.BusinessCard;
using Limilabs.Mail.DKIM;
using Limilabs.Mail.Headers;
using Limilabs.Mail.MIME;

namespace RENBEBEX.MPService.Common.Interfaces
{
    public interface IMailBuilder
    {
        #region Methods

        void AddCustomHeader(string header, string value);
        void SignWith(X509Certificate2 certificate);
        void SignWith(SignatureConfiguration configuration);
        void EncryptWith(X509Certificate2 certificate);
        void EncryptWith(EncryptionConfiguration configuration);
        /// <summary>
        /// DKIM signing takes an RSA key with either a selector and domain or a prepared signature
        /// info object.
        /// </summary>
        void DKIMSign(RSACryptoServiceProvider rsa, string publicKeyDnsSelector, string publicKeyDnsDomain);
        void DKIMSign(RSACryptoServiceProvider rsa, DKIMSignatureInfo signatureInfo);
        void PriorityHigh();
        void PriorityLow();
        void RequestReadReceipt();
        /// <summary>
        /// The path and byte-array overloads return the new MimeData so the caller can adjust it
        /// after adding; the MimeData overload adds a part the caller has already built.
        /// </summary>
        MimeData AddAttachment(string path);
        MimeData AddAttachment(byte[] data);
        void AddAttachment(MimeData attachment);
        /// <summary>
        /// Visual parts follow the same three-overload pattern as attachments.
        /// </summary>
        MimeData AddVisual(string path);
        MimeData AddVisual(byte[] data);
        void AddVisual(MimeData visual);
        /// <summary>
        /// Alternative views can be added as bytes, which returns the new part, or as an existing
        /// MimeBase.
        /// </summary>
        MimeData AddAlternative(byte[] data);
        void AddAlternative(MimeBase alternativeView);
        MimeCalendar AddAppointment(Appointment appointment);
        MimeVCard AddVCard(VCard vCard);
        IMail Create();
        /// <summary>
        /// Besides Create, a message can be built from a MIME document, from eml text or bytes, or
        /// from an eml file path.
        /// </summary>
        IMail CreateFromDocument(MimeDocument document);
        IMail CreateFromEml(string eml);
        IMail CreateFromEml(byte[] eml);
        IMail CreateFromEmlFile(string path);
        /// <summary>
        /// Three forms: HTML alone, HTML with a root folder, or HTML with a configuration object.
        /// </summary>
        void LoadHtml(string html);
        void LoadHtml(string html, string rootFolder);
        void LoadHtml(string html, LoadHtmlConfiguration configuration);

        #endregion Methods

        #region Properties

        /// <summary>
        /// Read-only views of the parts added so far, grouped as non-visual, visual and
        /// alternative.
        /// </summary>
        List<MimeBase> NonVisuals { get; }
        List<MimeBase> Visuals { get; }
        List<MimeBase> Alternatives { get; }
        string Text { get; set; }
        string Html { get; set; }
        string Rtf { get; set; }
        string Subject { get; set; }
        string MessageID { get; set; }
        List<string> References { get; }
        string InReplyTo { get; set; }
        IList<MailBox> From { get; }
        MailBox Sender { get; set; }
        IList<MailAddress> ReplyTo { get; }
        IList<MailAddress> To { get; }
        IList<MailAddress> Cc { get; }
        IList<MailAddress> Bcc { get; }
        MailBox EnvelopeTo { get; set; }
        MailBox RcptTo { get; set; }
        MailBox XRcptTo { get; set; }
        MailBox EnvelopeFrom { get; set; }
        MailBox XEnvelopeFrom { get; set; }
        IList<MailBox> NotificationTo { get; }
        IList<MailBox> ReturnReceiptTo { get; }
        IList<MailBox> XConfirmReadingTo { get; }
        string ReturnPath { get; set; }
        DateTime? Date { get; set; }
        MimeImportance Importance { get; set; }
        MimePriority Priority { get; set; }
        int? XPriority { get; set; }
        MimeSensitivity Sensitivity { get; set; }
        bool SetDefaults { get; set; }

        SMIMEConfiguration SMIMEConfiguration { get; set; }

        bool ProcessTnefAutomatically { get; set; }
        bool ProcessUueAutomatically { get; set; }
        bool RemoveInlinedUue { get; set; }
        bool ProcessBinHexAutomatically { get; set; }
        bool ProcessAppleAutomatically { get; set; }
        bool CreatePlainTextAutomatically { get; set; }

        #endregion Properties
    }
}
