// A stand-in for the unserved Limilabs Mail.dll (building and parsing messages), with only the members
// this repo calls; MimeKit does the work.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using Limilabs.Mail.Appointments;
using Limilabs.Mail.BusinessCard;
using Limilabs.Mail.DKIM;
using Limilabs.Mail.Headers;
using Limilabs.Mail.MIME;
using MimeKit;
using MimeKit.Cryptography;
using MimeKit.Text;
using MimeKit.Tnef;
using MimeKit.Utils;
using Org.BouncyCastle.Security;
using Received = Limilabs.Mail.Headers.Received;

namespace Limilabs.Mail
{
    public interface IMail
    {
        string Subject { get; }
        string Text { get; }
        string Html { get; }
        bool IsHtml { get; }
        DateTime? Date { get; }
        MailBox Sender { get; }
        IList<MailBox> From { get; }
        IList<MailAddress> To { get; }
        string MessageID { get; }
        IList<Received> Received { get; }
        IList<MimeData> Visuals { get; }
        IList<MimeData> NonVisuals { get; }
        IList<MimeDeliveryStatus> DeliveryStatuses { get; }
        string GetBodyAsHtml();
        byte[] Render();
    }

    internal sealed class MimeMail : IMail
    {
        internal MimeMail(MimeMessage message, bool processTnef)
        {
            Message = message;
            Visuals = new List<MimeData>();
            NonVisuals = new List<MimeData>();
            DeliveryStatuses = new List<MimeDeliveryStatus>();
            foreach (var entity in message.BodyParts)
                Collect(entity, processTnef);
        }

        internal MimeMessage Message { get; }
        internal MailBox EnvelopeFrom { get; set; }
        internal List<MailBox> EnvelopeRecipients { get; } = new List<MailBox>();

        public string Subject => Message.Subject;
        public string Text => Message.TextBody;
        public string Html => Message.HtmlBody;
        public bool IsHtml => Message.HtmlBody != null;
        public DateTime? Date => Message.Headers.Contains(HeaderId.Date) ? Message.Date.LocalDateTime : (DateTime?)null;
        /// <summary>The Sender header, or the first From mailbox when there is none.</summary>
        public MailBox Sender => MailBox.From(Message.Sender ?? Message.From.Mailboxes.FirstOrDefault());
        public IList<MailBox> From => Message.From.Mailboxes.Select(MailBox.From).ToList();
        /// <summary>
        /// Groups in the To header are flattened into their mailboxes here, unlike Mail.dll, whose
        /// list can hold MailGroup entries.
        /// </summary>
        public IList<MailAddress> To => Message.To.Mailboxes.Select(m => (MailAddress)MailBox.From(m)).ToList();
        public string MessageID => Message.MessageId;
        public IList<Received> Received => Message.Headers.Where(h => h.Id == HeaderId.Received).Select(h => new Received(h.Value)).ToList();
        public IList<MimeData> Visuals { get; }
        public IList<MimeData> NonVisuals { get; }
        public IList<MimeDeliveryStatus> DeliveryStatuses { get; }

        public string GetBodyAsHtml()
        {
            return Message.HtmlBody ?? (Message.TextBody == null ? null : new TextToHtml().Convert(Message.TextBody));
        }

        public byte[] Render()
        {
            using (var stream = new MemoryStream())
            {
                Message.WriteTo(stream);
                return stream.ToArray();
            }
        }

        private void Collect(MimeEntity entity, bool processTnef)
        {
            var disposition = entity.ContentDisposition?.Disposition;
            switch (entity)
            {
                case MessageDeliveryStatus status:
                    var report = new MimeDeliveryStatus(status, Decode(status));
                    DeliveryStatuses.Add(report);
                    NonVisuals.Add(report);
                    break;
                case TnefPart tnef when processTnef:
                    foreach (var part in tnef.ExtractAttachments().OfType<MimePart>())
                        NonVisuals.Add(MimeData.From(part));
                    break;
                case MessagePart messagePart:
                    using (var stream = new MemoryStream())
                    {
                        messagePart.Message?.WriteTo(stream);
                        NonVisuals.Add(new MimeData(Headers.ContentType.From(messagePart.ContentType), stream.ToArray()) { FileName = messagePart.ContentDisposition?.FileName });
                    }
                    break;
                case TextPart text when !entity.IsAttachment && text.FileName == null && (text.IsPlain || text.IsHtml):
                    break; // a body of the message
                case MimePart part:
                    var inline = disposition == null ? part.ContentId != null : disposition.Equals(ContentDisposition.Inline, StringComparison.OrdinalIgnoreCase);
                    (inline ? Visuals : NonVisuals).Add(MimeData.From(part));
                    break;
            }
        }

        private static byte[] Decode(MimePart part)
        {
            using (var stream = new MemoryStream())
            {
                part.Content?.DecodeTo(stream);
                return stream.ToArray();
            }
        }
    }

    public class SignatureConfiguration
    {
        public SignatureConfiguration(X509Certificate2 certificate)
        {
            Certificate = certificate;
        }

        public X509Certificate2 Certificate { get; }
    }

    public class EncryptionConfiguration
    {
        public EncryptionConfiguration(params X509Certificate2[] certificates)
        {
            Certificates = new List<X509Certificate2>(certificates);
        }

        public List<X509Certificate2> Certificates { get; }
    }

    /// <summary>Certificates that decrypt S/MIME messages while parsing.</summary>
    public class SMIMEConfiguration
    {
        public List<X509Certificate2> Certificates { get; } = new List<X509Certificate2>();
    }

    /// <summary>Where images referenced by relative paths in the HTML are read from.</summary>
    public class LoadHtmlConfiguration
    {
        public string RootFolder { get; set; }
    }

    /// <summary>
    /// Builds a message from the parts and headers set on it (Create), or parses one (CreateFromEml).
    /// </summary>
    public class MailBuilder
    {
        private readonly List<KeyValuePair<string, string>> _customHeaders = new List<KeyValuePair<string, string>>();
        private SignatureConfiguration _signature;
        private EncryptionConfiguration _encryption;
        private RSA _dkimKey;
        private DKIMSignatureInfo _dkimInfo;

        public List<MimeBase> NonVisuals { get; } = new List<MimeBase>();
        public List<MimeBase> Visuals { get; } = new List<MimeBase>();
        public List<MimeBase> Alternatives { get; } = new List<MimeBase>();
        public string Text { get; set; }
        public string Html { get; set; }
        public string Rtf { get; set; }
        public string Subject { get; set; }
        public string MessageID { get; set; }
        public List<string> References { get; } = new List<string>();
        public string InReplyTo { get; set; }
        public IList<MailBox> From { get; } = new List<MailBox>();
        public MailBox Sender { get; set; }
        public IList<MailAddress> ReplyTo { get; } = new List<MailAddress>();
        public IList<MailAddress> To { get; } = new List<MailAddress>();
        public IList<MailAddress> Cc { get; } = new List<MailAddress>();
        public IList<MailAddress> Bcc { get; } = new List<MailAddress>();
        public MailBox EnvelopeTo { get; set; }
        public MailBox RcptTo { get; set; }
        public MailBox XRcptTo { get; set; }
        public MailBox EnvelopeFrom { get; set; }
        public MailBox XEnvelopeFrom { get; set; }
        public IList<MailBox> NotificationTo { get; } = new List<MailBox>();
        public IList<MailBox> ReturnReceiptTo { get; } = new List<MailBox>();
        public IList<MailBox> XConfirmReadingTo { get; } = new List<MailBox>();
        public string ReturnPath { get; set; }
        public DateTime? Date { get; set; }
        public MimeImportance Importance { get; set; }
        public MimePriority Priority { get; set; }
        public int? XPriority { get; set; }
        public MimeSensitivity Sensitivity { get; set; }
        /// <summary>Fills in Date and Message-ID when they are not set.</summary>
        public bool SetDefaults { get; set; } = true;
        public SMIMEConfiguration SMIMEConfiguration { get; set; } = new SMIMEConfiguration();
        public bool ProcessTnefAutomatically { get; set; } = true;
        // MimeKit leaves uuencoded, BinHex and AppleDouble content as it is; these are kept for the callers.
        public bool ProcessUueAutomatically { get; set; }
        public bool RemoveInlinedUue { get; set; }
        public bool ProcessBinHexAutomatically { get; set; }
        public bool ProcessAppleAutomatically { get; set; }
        /// <summary>Makes the text part from the HTML when only HTML is set.</summary>
        public bool CreatePlainTextAutomatically { get; set; } = true;

        public void AddCustomHeader(string header, string value)
        {
            _customHeaders.Add(new KeyValuePair<string, string>(header, value));
        }

        public void SignWith(X509Certificate2 certificate)
        {
            SignWith(new SignatureConfiguration(certificate));
        }

        public void SignWith(SignatureConfiguration configuration)
        {
            _signature = configuration;
        }

        public void EncryptWith(X509Certificate2 certificate)
        {
            EncryptWith(new EncryptionConfiguration(certificate));
        }

        public void EncryptWith(EncryptionConfiguration configuration)
        {
            _encryption = configuration;
        }

        public void DKIMSign(RSACryptoServiceProvider rsa, string publicKeyDnsSelector, string publicKeyDnsDomain)
        {
            DKIMSign(rsa, new DKIMSignatureInfo(publicKeyDnsSelector, publicKeyDnsDomain));
        }

        public void DKIMSign(RSACryptoServiceProvider rsa, DKIMSignatureInfo signatureInfo)
        {
            _dkimKey = rsa;
            _dkimInfo = signatureInfo;
        }

        public void PriorityHigh()
        {
            Importance = MimeImportance.High;
            Priority = MimePriority.Urgent;
            XPriority = 1;
        }

        public void PriorityLow()
        {
            Importance = MimeImportance.Low;
            Priority = MimePriority.NonUrgent;
            XPriority = 5;
        }

        /// <summary>Asks for a read receipt to the sender (or first From mailbox).</summary>
        public void RequestReadReceipt()
        {
            var to = Sender ?? From.FirstOrDefault();
            if (to != null && NotificationTo.Count == 0)
                NotificationTo.Add(to);
        }

        public MimeData AddAttachment(string path)
        {
            var data = AddAttachment(File.ReadAllBytes(path));
            data.FileName = Path.GetFileName(path);
            data.ContentType = ContentTypeOf(path);
            return data;
        }

        public MimeData AddAttachment(byte[] data)
        {
            var attachment = new MimeData(Headers.ContentType.ApplicationOctetStream, data);
            NonVisuals.Add(attachment);
            return attachment;
        }

        public void AddAttachment(MimeData attachment)
        {
            NonVisuals.Add(attachment);
        }

        public MimeData AddVisual(string path)
        {
            var data = AddVisual(File.ReadAllBytes(path));
            data.FileName = Path.GetFileName(path);
            data.ContentType = ContentTypeOf(path);
            return data;
        }

        public MimeData AddVisual(byte[] data)
        {
            var visual = new MimeData(Headers.ContentType.ApplicationOctetStream, data) { ContentId = MimeUtils.GenerateMessageId() };
            Visuals.Add(visual);
            return visual;
        }

        public void AddVisual(MimeData visual)
        {
            Visuals.Add(visual);
        }

        public MimeData AddAlternative(byte[] data)
        {
            var alternative = new MimeData(Headers.ContentType.TextPlain, data);
            Alternatives.Add(alternative);
            return alternative;
        }

        public void AddAlternative(MimeBase alternativeView)
        {
            Alternatives.Add(alternativeView);
        }

        public MimeCalendar AddAppointment(Appointment appointment)
        {
            var calendar = new MimeCalendar(appointment);
            Alternatives.Add(calendar);
            return calendar;
        }

        public MimeVCard AddVCard(VCard vCard)
        {
            var card = new MimeVCard(vCard);
            NonVisuals.Add(card);
            return card;
        }

        public void LoadHtml(string html)
        {
            Html = html;
        }

        public void LoadHtml(string html, string rootFolder)
        {
            LoadHtml(html, new LoadHtmlConfiguration { RootFolder = rootFolder });
        }

        /// <summary>Images with a relative src found under RootFolder become visuals referenced by cid:.</summary>
        public void LoadHtml(string html, LoadHtmlConfiguration configuration)
        {
            Html = Regex.Replace(html, "(<img[^>]+src\\s*=\\s*[\"'])([^\"':]+)([\"'])", m =>
            {
                var path = Path.Combine(configuration.RootFolder ?? string.Empty, m.Groups[2].Value);
                if (!File.Exists(path))
                    return m.Value;
                return m.Groups[1].Value + "cid:" + AddVisual(path).ContentId + m.Groups[3].Value;
            }, RegexOptions.IgnoreCase);
        }

        public IMail Create()
        {
            var message = new MimeMessage();
            message.From.AddRange(From.Select(m => m.ToMimeKit()));
            if (Sender != null)
                message.Sender = Sender.ToMailboxAddress();
            message.ReplyTo.AddRange(ReplyTo.Select(a => a.ToMimeKit()));
            message.To.AddRange(To.Select(a => a.ToMimeKit()));
            message.Cc.AddRange(Cc.Select(a => a.ToMimeKit()));
            message.Bcc.AddRange(Bcc.Select(a => a.ToMimeKit()));
            message.Subject = Subject ?? string.Empty;
            if (MessageID != null || SetDefaults)
                message.MessageId = MessageID ?? MimeUtils.GenerateMessageId();
            if (InReplyTo != null)
                message.InReplyTo = InReplyTo;
            foreach (var reference in References)
                message.References.Add(reference);
            if (Date.HasValue || SetDefaults)
                message.Date = Date ?? DateTime.Now;
            if (Importance != MimeImportance.Normal)
                message.Importance = Importance == MimeImportance.High ? MessageImportance.High : MessageImportance.Low;
            if (Priority != MimePriority.Normal)
                message.Priority = Priority == MimePriority.Urgent ? MessagePriority.Urgent : MessagePriority.NonUrgent;
            if (XPriority.HasValue)
                message.Headers.Add(HeaderId.XPriority, XPriority.Value.ToString());
            if (Sensitivity != MimeSensitivity.None)
                message.Headers.Add("Sensitivity", Sensitivity == MimeSensitivity.CompanyConfidential ? "Company-Confidential" : Sensitivity.ToString());
            if (ReturnPath != null)
                message.Headers.Add(HeaderId.ReturnPath, "<" + ReturnPath.Trim('<', '>') + ">");
            AddMailboxes(message, HeaderId.DispositionNotificationTo, NotificationTo);
            AddMailboxes(message, "Return-Receipt-To", ReturnReceiptTo);
            AddMailboxes(message, "X-Confirm-Reading-To", XConfirmReadingTo);
            foreach (var header in _customHeaders)
                message.Headers.Add(header.Key, header.Value);

            message.Body = Secure(message, BuildBody());
            if (_dkimKey != null)
                DkimSign(message);

            var mail = new MimeMail(message, ProcessTnefAutomatically) { EnvelopeFrom = EnvelopeFrom ?? XEnvelopeFrom };
            foreach (var recipient in new[] { EnvelopeTo, RcptTo, XRcptTo }.Where(r => r != null))
                mail.EnvelopeRecipients.Add(recipient);
            return mail;
        }

        public IMail CreateFromDocument(MimeDocument document)
        {
            return CreateFromEml(document.Eml);
        }

        public IMail CreateFromEml(string eml)
        {
            return CreateFromEml(Encoding.UTF8.GetBytes(eml));
        }

        public IMail CreateFromEml(byte[] eml)
        {
            using (var stream = new MemoryStream(eml))
            {
                var message = MimeMessage.Load(stream);
                if (message.Body is ApplicationPkcs7Mime encrypted && encrypted.SecureMimeType == SecureMimeType.EnvelopedData && SMIMEConfiguration.Certificates.Count > 0)
                {
                    using (var context = new TemporarySecureMimeContext())
                    {
                        foreach (var certificate in SMIMEConfiguration.Certificates)
                            context.Import(new MemoryStream(certificate.Export(X509ContentType.Pkcs12)), string.Empty);
                        message.Body = encrypted.Decrypt(context);
                    }
                }
                return new MimeMail(message, ProcessTnefAutomatically);
            }
        }

        public IMail CreateFromEmlFile(string path)
        {
            return CreateFromEml(File.ReadAllBytes(path));
        }

        private MimeEntity BuildBody()
        {
            var text = Text;
            if (text == null && Html != null && CreatePlainTextAutomatically)
                text = System.Net.WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(Html, "<(br|/p|/div|/tr)[^>]*>", "\r\n", RegexOptions.IgnoreCase), "<[^>]*>", string.Empty)).Trim();

            var views = new List<MimeEntity>();
            if (text != null)
                views.Add(new TextPart(TextFormat.Plain) { Text = text });
            if (Html != null)
            {
                MimeEntity html = new TextPart(TextFormat.Html) { Text = Html };
                if (Visuals.Count > 0)
                {
                    var related = new MultipartRelated { html };
                    foreach (var visual in Visuals)
                        related.Add(visual.ToMimeKit(true));
                    html = related;
                }
                views.Add(html);
            }
            if (Rtf != null)
                views.Add(new TextPart("rtf") { Text = Rtf });
            views.AddRange(Alternatives.Select(a => a.ToMimeKit(false) is MimePart part ? ClearDisposition(part) : a.ToMimeKit(false)));
            if (views.Count == 0)
                views.Add(new TextPart(TextFormat.Plain) { Text = string.Empty });

            MimeEntity body = views.Count == 1 ? views[0] : new MultipartAlternative(views.ToArray());
            if (NonVisuals.Count == 0)
                return body;
            var mixed = new Multipart("mixed") { body };
            foreach (var attachment in NonVisuals)
                mixed.Add(attachment.ToMimeKit(false));
            return mixed;
        }

        private MimeEntity Secure(MimeMessage message, MimeEntity body)
        {
            if (_signature == null && _encryption == null)
                return body;
            using (var context = new TemporarySecureMimeContext())
            {
                if (_signature != null)
                    body = MultipartSigned.Create(context, new CmsSigner(_signature.Certificate), body);
                if (_encryption != null)
                {
                    var recipients = new CmsRecipientCollection();
                    foreach (var certificate in _encryption.Certificates)
                        recipients.Add(new CmsRecipient(certificate));
                    body = ApplicationPkcs7Mime.Encrypt(context, recipients, body);
                }
            }
            return body;
        }

        private void DkimSign(MimeMessage message)
        {
            var key = DotNetUtilities.GetRsaKeyPair(_dkimKey.ExportParameters(true)).Private;
            var signer = new DkimSigner(key, _dkimInfo.PublicKeyDnsDomain, _dkimInfo.PublicKeyDnsSelector)
            {
                HeaderCanonicalizationAlgorithm = DkimCanonicalizationAlgorithm.Relaxed,
                BodyCanonicalizationAlgorithm = DkimCanonicalizationAlgorithm.Relaxed,
            };
            message.Prepare(EncodingConstraint.SevenBit);
            signer.Sign(message, new[] { HeaderId.From, HeaderId.To, HeaderId.Subject, HeaderId.Date, HeaderId.MessageId });
        }

        private static MimeEntity ClearDisposition(MimePart part)
        {
            part.ContentDisposition = null;
            return part;
        }

        private static void AddMailboxes(MimeMessage message, HeaderId id, IList<MailBox> mailboxes)
        {
            if (mailboxes.Count > 0)
                message.Headers.Add(id, string.Join(", ", mailboxes.Select(m => m.ToString())));
        }

        private static void AddMailboxes(MimeMessage message, string field, IList<MailBox> mailboxes)
        {
            if (mailboxes.Count > 0)
                message.Headers.Add(field, string.Join(", ", mailboxes.Select(m => m.ToString())));
        }

        private static Headers.ContentType ContentTypeOf(string path)
        {
            var parts = MimeTypes.GetMimeType(path).Split('/');
            return new Headers.ContentType(parts[0], parts[1]);
        }
    }
}
