// A stand-in for the unserved Limilabs Mail.dll (headers: mailboxes, content types, Received, DSN actions),
// with only the members this repo calls; MimeKit does the work.
using System;
using System.Collections.Generic;
using MimeKit;
using MimeKit.Utils;

namespace Limilabs.Mail.Headers
{
    /// <summary>An address of a To, Cc, Bcc or Reply-To list.</summary>
    public abstract class MailAddress
    {
        internal abstract InternetAddress ToMimeKit();
    }

    public class MailBox : MailAddress
    {
        public MailBox(string address)
            : this(address, null)
        {
        }

        public MailBox(string address, string name)
        {
            Address = address;
            Name = name;
        }

        public string Address { get; }
        public string Name { get; }

        internal override InternetAddress ToMimeKit()
        {
            return new MailboxAddress(Name ?? string.Empty, Address);
        }

        internal MailboxAddress ToMailboxAddress()
        {
            return new MailboxAddress(Name ?? string.Empty, Address);
        }

        internal static MailBox From(MailboxAddress mailbox)
        {
            return mailbox == null ? null : new MailBox(mailbox.Address, string.IsNullOrEmpty(mailbox.Name) ? null : mailbox.Name);
        }

        public override string ToString()
        {
            return ToMimeKit().ToString();
        }
    }

    public class ContentType
    {
        public static readonly ContentType TextPlain = new ContentType("text", "plain");
        public static readonly ContentType TextHtml = new ContentType("text", "html");
        public static readonly ContentType TextRtf = new ContentType("text", "rtf");
        public static readonly ContentType TextCalendar = new ContentType("text", "calendar");
        public static readonly ContentType TextVCard = new ContentType("text", "vcard");
        public static readonly ContentType ApplicationOctetStream = new ContentType("application", "octet-stream");
        public static readonly ContentType MessageRfc822 = new ContentType("message", "rfc822");
        public static readonly ContentType MessageDeliveryStatus = new ContentType("message", "delivery-status");

        public ContentType(string mimeType, string subType)
        {
            MimeType = mimeType.ToLowerInvariant();
            SubType = subType.ToLowerInvariant();
        }

        public string MimeType { get; }
        public string SubType { get; }

        internal static ContentType From(MimeKit.ContentType contentType)
        {
            return new ContentType(contentType.MediaType, contentType.MediaSubtype);
        }

        public override string ToString()
        {
            return MimeType + "/" + SubType;
        }

        public override bool Equals(object obj)
        {
            return obj is ContentType other && other.MimeType == MimeType && other.SubType == SubType;
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public static bool operator ==(ContentType left, ContentType right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(ContentType left, ContentType right)
        {
            return !(left == right);
        }
    }

    /// <summary>One Received header; Date is the time stamp after its last ';'.</summary>
    public class Received
    {
        internal Received(string value)
        {
            Value = value;
            var semicolon = value.LastIndexOf(';');
            if (semicolon >= 0 && DateUtils.TryParse(value.Substring(semicolon + 1).Trim(), out DateTimeOffset date))
                Date = date.LocalDateTime;
        }

        public string Value { get; }
        public DateTime? Date { get; }
    }

    /// <summary>The Action field of a per-recipient delivery status (RFC 3464).</summary>
    public enum DSNAction
    {
        Unknown,
        Failed,
        Delayed,
        Delivered,
        Relayed,
        Expanded
    }

    public class RecipientDeliveryStatus
    {
        public string FinalRecipient { get; internal set; }
        public DSNAction Action { get; internal set; }
        public string Status { get; internal set; }
    }
}
