/*
 * Exposes the library's MailBuilder through the IMailBuilder interface by explicit implementation.
 * Every interface method and property forwards to the same-named base member with the same
 * arguments and returns its result unchanged. No fields are declared, so all state, including
 * subject, bodies, addresses, parts and flags, sits in the base builder. Explicit members are
 * reachable only through an IMailBuilder reference, while code holding the concrete type reaches
 * the base members directly. Callers set properties and add parts through the interface, then call
 * Create or a CreateFrom method to get an IMail.
 */
using System;
using System.Collections.Generic;

using Limilabs.Mail;
using Limilabs.Mail.MIME;
using Limilabs.Mail.Headers;
using Limilabs.Mail.DKIM;
using Limilabs.Mail.BusinessCard;
using Limilabs.Mail.Appointments;
using RENBEBEX.MPService.Common.Interfaces;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace RENBEBEX.MPService.Common
{
    public class RENBEBEXMailBuilder : MailBuilder, IMailBuilder
    {
        #region IMailBuilder Members

        /// <summary>
        /// No checking happens here; the header name and value go to the base exactly as given.
        /// </summary>
        void IMailBuilder.AddCustomHeader(string header, string value)
        {
            base.AddCustomHeader(header, value);
        }

        /// <summary>
        /// The compiler picks a SignWith overload by argument type, either a bare certificate or a
        /// SignatureConfiguration, and each reaches the base overload of the same shape.
        /// </summary>
        void IMailBuilder.SignWith(X509Certificate2 certificate)
        {
            base.SignWith(certificate);
        }

        void IMailBuilder.SignWith(SignatureConfiguration configuration)
        {
            base.SignWith(configuration);
        }

        /// <summary>
        /// As with SignWith, the certificate form and the configuration form map one to one onto
        /// the base overloads.
        /// </summary>
        void IMailBuilder.EncryptWith(X509Certificate2 certificate)
        {
            base.EncryptWith(certificate);
        }

        void IMailBuilder.EncryptWith(EncryptionConfiguration configuration)
        {
            base.EncryptWith(configuration);
        }

        /// <summary>
        /// Under DKIM, verifiers look up the public key in DNS at selector._domainkey.domain. The
        /// selector and domain passed here must therefore match the record published for this rsa
        /// key.
        /// </summary>
        void IMailBuilder.DKIMSign(RSACryptoServiceProvider rsa, string publicKeyDnsSelector, string publicKeyDnsDomain)
        {
            base.DKIMSign(rsa, publicKeyDnsSelector, publicKeyDnsDomain);
        }

        /// <summary>
        /// Uses the same signing key, with the DKIM settings supplied as a DKIMSignatureInfo
        /// instead of selector and domain strings.
        /// </summary>
        void IMailBuilder.DKIMSign(RSACryptoServiceProvider rsa, DKIMSignatureInfo signatureInfo)
        {
            base.DKIMSign(rsa, signatureInfo);
        }

        /// <summary>
        /// Takes no arguments; PriorityLow below follows the same pattern.
        /// </summary>
        void IMailBuilder.PriorityHigh()
        {
            base.PriorityHigh();
        }

        void IMailBuilder.PriorityLow()
        {
            base.PriorityLow();
        }

        void IMailBuilder.RequestReadReceipt()
        {
            base.RequestReadReceipt();
        }

        /// <summary>
        /// The path and byte-array forms return the MimeData the base produces, while the MimeData
        /// form adds an existing part and returns nothing. AddVisual below has the same three
        /// shapes.
        /// </summary>
        MimeData IMailBuilder.AddAttachment(string path)
        {
            return base.AddAttachment(path);
        }

        MimeData IMailBuilder.AddAttachment(byte[] data)
        {
            return base.AddAttachment(data);
        }

        void IMailBuilder.AddAttachment(MimeData attachment)
        {
            base.AddAttachment(attachment);
        }

        MimeData IMailBuilder.AddVisual(string path)
        {
            return base.AddVisual(path);
        }

        MimeData IMailBuilder.AddVisual(byte[] data)
        {
            return base.AddVisual(data);
        }

        void IMailBuilder.AddVisual(MimeData visual)
        {
            base.AddVisual(visual);
        }

        /// <summary>
        /// AddAlternative has just two shapes: a byte-array form that returns MimeData and a
        /// MimeBase form that returns nothing.
        /// </summary>
        MimeData IMailBuilder.AddAlternative(byte[] data)
        {
            return base.AddAlternative(data);
        }

        void IMailBuilder.AddAlternative(MimeBase alternativeView)
        {
            base.AddAlternative(alternativeView);
        }

        /// <summary>
        /// AddAppointment and AddVCard return the library's MimeCalendar and MimeVCard part types
        /// exactly as the base returns them.
        /// </summary>
        MimeCalendar IMailBuilder.AddAppointment(Appointment appointment)
        {
            return base.AddAppointment(appointment);
        }

        MimeVCard IMailBuilder.AddVCard(VCard vCard)
        {
            return base.AddVCard(vCard);
        }

        /// <summary>
        /// Builds the IMail from whatever was set on the base through the members of this class.
        /// </summary>
        IMail IMailBuilder.Create()
        {
            return base.Create();
        }

        /// <summary>
        /// Each CreateFrom method builds an IMail from an existing document or EML source, and
        /// CreateFromEml has both string and byte-array overloads.
        /// </summary>
        IMail IMailBuilder.CreateFromDocument(MimeDocument document)
        {
            return base.CreateFromDocument(document);
        }

        IMail IMailBuilder.CreateFromEml(string eml)
        {
            return base.CreateFromEml(eml);
        }

        IMail IMailBuilder.CreateFromEml(byte[] eml)
        {
            return base.CreateFromEml(eml);
        }

        IMail IMailBuilder.CreateFromEmlFile(string path)
        {
            return base.CreateFromEmlFile(path);
        }

        /// <summary>
        /// There are three LoadHtml overloads: HTML alone, HTML with a root folder, and HTML with a
        /// LoadHtmlConfiguration, each forwarded to the base overload of the same shape.
        /// </summary>
        void IMailBuilder.LoadHtml(string html)
        {
            base.LoadHtml(html);
        }

        void IMailBuilder.LoadHtml(string html, string rootFolder)
        {
            base.LoadHtml(html, rootFolder);
        }

        void IMailBuilder.LoadHtml(string html, LoadHtmlConfiguration configuration)
        {
            base.LoadHtml(html, configuration);
        }

        /// <summary>
        /// NonVisuals, Visuals and Alternatives have getters only, so the interface cannot replace
        /// these lists; each returns whatever list the base property gives.
        /// </summary>
        List<MimeBase> IMailBuilder.NonVisuals
        {
            get { return base.NonVisuals; }
        }

        List<MimeBase> IMailBuilder.Visuals
        {
            get { return base.Visuals; }
        }

        List<MimeBase> IMailBuilder.Alternatives
        {
            get { return base.Alternatives; }
        }

        /// <summary>
        /// Text, Html and Rtf read and write straight through to the base, and no copy is kept
        /// here.
        /// </summary>
        string IMailBuilder.Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        string IMailBuilder.Html
        {
            get
            {
                return base.Html;
            }
            set
            {
                base.Html = value;
            }
        }

        string IMailBuilder.Rtf
        {
            get
            {
                return base.Rtf;
            }
            set
            {
                base.Rtf = value;
            }
        }

        string IMailBuilder.Subject
        {
            get
            {
                return base.Subject;
            }
            set
            {
                base.Subject = value;
            }
        }

        string IMailBuilder.MessageID
        {
            get
            {
                return base.MessageID;
            }
            set
            {
                base.MessageID = value;
            }
        }

        /// <summary>
        /// References has no setter in the interface, so callers get only what the base returns.
        /// </summary>
        List<string> IMailBuilder.References
        {
            get { return base.References; }
        }

        string IMailBuilder.InReplyTo
        {
            get
            {
                return base.InReplyTo;
            }
            set
            {
                base.InReplyTo = value;
            }
        }

        /// <summary>
        /// From is a list of MailBox, while ReplyTo, To, Cc and Bcc below are lists of MailAddress.
        /// All of them are get-only here, so callers cannot assign a new list through the
        /// interface.
        /// </summary>
        IList<MailBox> IMailBuilder.From
        {
            get { return base.From; }
        }

        MailBox IMailBuilder.Sender
        {
            get
            {
                return base.Sender;
            }
            set
            {
                base.Sender = value;
            }
        }

        IList<MailAddress> IMailBuilder.ReplyTo
        {
            get { return base.ReplyTo; }
        }

        IList<MailAddress> IMailBuilder.To
        {
            get { return base.To; }
        }

        IList<MailAddress> IMailBuilder.Cc
        {
            get { return base.Cc; }
        }

        IList<MailAddress> IMailBuilder.Bcc
        {
            get { return base.Bcc; }
        }

        /// <summary>
        /// EnvelopeTo, RcptTo, XRcptTo, EnvelopeFrom and XEnvelopeFrom each hold a single MailBox,
        /// unlike the address lists above.
        /// </summary>
        MailBox IMailBuilder.EnvelopeTo
        {
            get
            {
                return base.EnvelopeTo;
            }
            set
            {
                base.EnvelopeTo = value;
            }
        }

        MailBox IMailBuilder.RcptTo
        {
            get
            {
                return base.RcptTo;
            }
            set
            {
                base.RcptTo = value;
            }
        }

        MailBox IMailBuilder.XRcptTo
        {
            get
            {
                return base.XRcptTo;
            }
            set
            {
                base.XRcptTo = value;
            }
        }

        MailBox IMailBuilder.EnvelopeFrom
        {
            get
            {
                return base.EnvelopeFrom;
            }
            set
            {
                base.EnvelopeFrom = value;
            }
        }

        MailBox IMailBuilder.XEnvelopeFrom
        {
            get
            {
                return base.XEnvelopeFrom;
            }
            set
            {
                base.XEnvelopeFrom = value;
            }
        }

        /// <summary>
        /// NotificationTo, ReturnReceiptTo and XConfirmReadingTo are get-only lists of MailBox,
        /// like From.
        /// </summary>
        IList<MailBox> IMailBuilder.NotificationTo
        {
            get { return base.NotificationTo; }
        }

        IList<MailBox> IMailBuilder.ReturnReceiptTo
        {
            get { return base.ReturnReceiptTo; }
        }

        IList<MailBox> IMailBuilder.XConfirmReadingTo
        {
            get { return base.XConfirmReadingTo; }
        }

        string IMailBuilder.ReturnPath
        {
            get
            {
                return base.ReturnPath;
            }
            set
            {
                base.ReturnPath = value;
            }
        }

        /// <summary>
        /// Date is nullable, and null passes straight through to the base in both directions.
        /// </summary>
        DateTime? IMailBuilder.Date
        {
            get
            {
                return base.Date;
            }
            set
            {
                base.Date = value;
            }
        }

        MimeImportance IMailBuilder.Importance
        {
            get
            {
                return base.Importance;
            }
            set
            {
                base.Importance = value;
            }
        }

        MimePriority IMailBuilder.Priority
        {
            get
            {
                return base.Priority;
            }
            set
            {
                base.Priority = value;
            }
        }

        /// <summary>
        /// XPriority is an int? passed through as is; no range check happens here.
        /// </summary>
        int? IMailBuilder.XPriority
        {
            get
            {
                return base.XPriority;
            }
            set
            {
                base.XPriority = value;
            }
        }

        MimeSensitivity IMailBuilder.Sensitivity
        {
            get
            {
                return base.Sensitivity;
            }
            set
            {
                base.Sensitivity = value;
            }
        }

        /// <summary>
        /// SetDefaults, SMIMEConfiguration and the processing flags below are pass-through
        /// properties with no checks of their own in this class.
        /// </summary>
        bool IMailBuilder.SetDefaults
        {
            get
            {
                return base.SetDefaults;
            }
            set
            {
                base.SetDefaults = value;
            }
        }

        SMIMEConfiguration IMailBuilder.SMIMEConfiguration
        {
            get
            {
                return base.SMIMEConfiguration;
            }
            set
            {
                base.SMIMEConfiguration = value;
            }
        }

        /// <summary>
        /// The Tnef, Uue, BinHex and Apple switches that follow are bools forwarded unchanged to
        /// the base properties of the same names.
        /// </summary>
        bool IMailBuilder.ProcessTnefAutomatically
        {
            get
            {
                return base.ProcessTnefAutomatically;
            }
            set
            {
                base.ProcessTnefAutomatically = value;
            }
        }

        bool IMailBuilder.ProcessUueAutomatically
        {
            get
            {
                return base.ProcessUueAutomatically;
            }
            set
            {
                base.ProcessUueAutomatically = value;
            }
        }

        bool IMailBuilder.RemoveInlinedUue
        {
            get
            {
                return base.RemoveInlinedUue;
            }
            set
            {
                base.RemoveInlinedUue = value;
            }
        }

        bool IMailBuilder.ProcessBinHexAutomatically
        {
            get
            {
                return base.ProcessBinHexAutomatically;
            }
            set
            {
                base.ProcessBinHexAutomatically = value;
            }
        }

        bool IMailBuilder.ProcessAppleAutomatically
        {
            get
            {
                return base.ProcessAppleAutomatically;
            }
            set
            {
                base.ProcessAppleAutomatically = value;
            }
        }

        /// <summary>
        /// CreatePlainTextAutomatically reads and writes the base property directly, like the other
        /// flags.
        /// </summary>
        bool IMailBuilder.CreatePlainTextAutomatically
        {
            get
            {
                return base.CreatePlainTextAutomatically;
            }
            set
            {
                base.CreatePlainTextAutomatically = value;
            }
        }

        #endregion
    }
}
