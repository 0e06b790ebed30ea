// A stand-in for the unserved Limilabs Mail.dll (MIME parts), with only the members this repo calls;
// MimeKit does the work.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Limilabs.Mail.Appointments;
using Limilabs.Mail.BusinessCard;
using Limilabs.Mail.Headers;
using MimeKit;
using ContentType = Limilabs.Mail.Headers.ContentType;

namespace Limilabs.Mail.MIME
{
    public enum MimeImportance { Normal, Low, High }

    public enum MimePriority { Normal, NonUrgent, Urgent }

    public enum MimeSensitivity { None, Personal, Private, CompanyConfidential }

    public abstract class MimeBase
    {
        public ContentType ContentType { get; set; }
        public string ContentId { get; set; }

        internal abstract MimeEntity ToMimeKit(bool inline);
    }

    /// <summary>A part that holds bytes: an attachment, a visual (inline) part or an alternative view.</summary>
    public class MimeData : MimeBase
    {
        public MimeData(ContentType contentType, byte[] data)
        {
            ContentType = contentType;
            Data = data;
        }

        public byte[] Data { get; set; }
        public string FileName { get; set; }

        /// <summary>FileName with the characters a file system refuses replaced; never empty.</summary>
        public string SafeFileName
        {
            get
            {
                var name = Path.GetFileName((FileName ?? string.Empty).Replace('\\', '/').Split('/').Last());
                foreach (var c in Path.GetInvalidFileNameChars())
                    name = name.Replace(c, '_');
                return string.IsNullOrWhiteSpace(name) ? "noname" : name;
            }
        }

        internal override MimeEntity ToMimeKit(bool inline)
        {
            var part = new MimePart(ContentType.MimeType, ContentType.SubType)
            {
                Content = new MimeContent(new MemoryStream(Data ?? new byte[0])),
                ContentTransferEncoding = ContentType.MimeType == "text" ? ContentEncoding.QuotedPrintable : ContentEncoding.Base64,
            };
            if (FileName != null || ContentType.MimeType != "text")
                part.ContentDisposition = new ContentDisposition(inline ? ContentDisposition.Inline : ContentDisposition.Attachment) { FileName = FileName };
            if (ContentId != null)
                part.ContentId = ContentId;
            return part;
        }

        internal static MimeData From(MimePart part)
        {
            using (var stream = new MemoryStream())
            {
                part.Content?.DecodeTo(stream);
                return new MimeData(ContentType.From(part.ContentType), stream.ToArray()) { FileName = part.FileName, ContentId = part.ContentId };
            }
        }
    }

    public class MimeCalendar : MimeData
    {
        internal MimeCalendar(Appointment appointment)
            : base(ContentType.TextCalendar, Encoding.UTF8.GetBytes(appointment.Render()))
        {
        }
    }

    public class MimeVCard : MimeData
    {
        internal MimeVCard(VCard vCard)
            : base(ContentType.TextVCard, Encoding.UTF8.GetBytes(vCard.Render()))
        {
            FileName = "contact.vcf";
        }
    }

    /// <summary>A parsed MIME document (raw eml).</summary>
    public class MimeDocument
    {
        public MimeDocument(byte[] eml)
        {
            Eml = eml;
        }

        public byte[] Eml { get; }
    }

    /// <summary>A message/delivery-status part: one entry per recipient group of the report.</summary>
    public class MimeDeliveryStatus : MimeData
    {
        internal MimeDeliveryStatus(MessageDeliveryStatus part, byte[] data)
            : base(ContentType.MessageDeliveryStatus, data)
        {
            FileName = part.FileName;
            Recipients = new List<RecipientDeliveryStatus>();
            // The first group holds the per-message fields; the others one recipient each.
            foreach (var group in part.StatusGroups.Skip(1))
            {
                DSNAction action;
                Recipients.Add(new RecipientDeliveryStatus
                {
                    FinalRecipient = group["Final-Recipient"],
                    Status = group["Status"],
                    Action = Enum.TryParse((group["Action"] ?? string.Empty).Trim(), true, out action) ? action : DSNAction.Unknown,
                });
            }
        }

        public List<RecipientDeliveryStatus> Recipients { get; }
    }
}

namespace Limilabs.Mail.Appointments
{
    /// <summary>A calendar entry sent as text/calendar.</summary>
    public class Appointment
    {
        internal string Render()
        {
            // Always returns the same calendar with no events and ignores the appointment, unlike
            // Mail.dll, which renders the appointment's own contents.
            return "BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//Limilabs stand-in//EN\r\nEND:VCALENDAR\r\n";
        }
    }
}

namespace Limilabs.Mail.BusinessCard
{
    /// <summary>A business card sent as text/vcard.</summary>
    public class VCard
    {
        internal string Render()
        {
            // Always returns the same card with no fields and ignores the card's data, unlike
            // Mail.dll, which renders the fields set on the card.
            return "BEGIN:VCARD\r\nVERSION:3.0\r\nEND:VCARD\r\n";
        }
    }
}

namespace Limilabs.Mail.DKIM
{
    /// <summary>Where the public key of a DKIM signature is published (selector._domainkey.domain).</summary>
    public class DKIMSignatureInfo
    {
        public DKIMSignatureInfo(string publicKeyDnsSelector, string publicKeyDnsDomain)
        {
            PublicKeyDnsSelector = publicKeyDnsSelector;
            PublicKeyDnsDomain = publicKeyDnsDomain;
        }

        public string PublicKeyDnsSelector { get; }
        public string PublicKeyDnsDomain { get; }
    }
}
