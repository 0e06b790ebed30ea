/*
 * Turns a raw EML message into an IncomingEmail: it parses the message through the Limilabs
 * MailBuilder, copies subject, sender, body and a date, collects attachments and flags
 * bounce-backs. A message counts as a bounce when the sender name is "Mail Delivery System", or
 * when a delivery-status part lists a failed recipient. If neither applies, it also counts when
 * any attachment has the MIME type message/delivery-status.
 */
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Files;
using RENBEBEX.BOL.Interfaces.Services.Emails;
using System;
using System.Collections.Generic;
using System.Linq;
using Limilabs.Mail;
using Limilabs.Mail.Headers;

namespace RENBEBEX.BOL.Services.Emails
{
    public class LimilabsMailConverter : MailBuilder, ILimilabsMailConverter
    {
        /// <summary>
        /// The uid is copied unchanged into UniqueId. HTML mails keep their HTML body through
        /// GetBodyAsHtml, and other mails use the plain text.
        /// </summary>
        public IncomingEmail Convert(string uid, byte[] eml)
        {
            var mail = ConvertToMail(eml);
            bool isBounceBack = false;
            if (mail.Sender != null && mail.Sender.Name == "Mail Delivery System")
            {
                isBounceBack = true;
            }
            // Delivery-status parts that report only delayed or delivered recipients leave the
            // flag as it was.
            if (mail.DeliveryStatuses != null)
            {
                if (mail.DeliveryStatuses.Any(x => x.ContentType == ContentType.MessageDeliveryStatus && //support only bounce-back messages (not delivered or delayed notification messages)
                                                   x.Recipients.Any(y => y.Action == Limilabs.Mail.Headers.DSNAction.Failed)))
                {
                    isBounceBack = true;
                }
            }
            var incomingEmail = new IncomingEmail()
            {
                UniqueId = uid,
                Date = GetDate(mail),
                IsHtml = mail.IsHtml,
                Body = mail.IsHtml ? mail.GetBodyAsHtml() : mail.Text,
                Sender = mail.Sender?.Address,
                Subject = mail.Subject,
                IsBounceBack = isBounceBack
            };
            // Attachments are added before the last bounce check because that check reads their
            // MIME types.
            incomingEmail.AttachedFiles.AddRange(GetAttachments(mail));
            if (!isBounceBack)
            {
                //Google bounce email doesn't come through as bounce back so need this additional logic
                if (incomingEmail.AttachedFiles.Any(x => x.MimeType == "message/delivery-status"))
                {
                    incomingEmail.IsBounceBack = true;
                }
            }
            return incomingEmail;
        }

        /// <summary>
        /// Virtual, so a subclass can supply the parsed IMail without going through CreateFromEml.
        /// </summary>
        protected virtual IMail ConvertToMail(byte[] eml)
        {
            return CreateFromEml(eml);
        }

        /// <summary>
        /// Uses the message's own Date header. Only when that is missing does it fall back to the
        /// latest date among the Received headers, skipping entries without a date, and it returns
        /// null when neither source has one.
        /// </summary>
        private DateTime? GetDate(IMail mail)
        {
            var date = mail.Date;
            if (!date.HasValue && mail.Received != null)
            {
                foreach (var received in mail.Received)
                {
                    if (received.Date.HasValue)
                    {
                        if (!date.HasValue)
                        {
                            date = received.Date;
                        }
                        else if (received.Date.Value > date.Value)
                        {
                            date = received.Date;
                        }
                    }
                }
            }
            return date;
        }

        /// <summary>
        /// Visual parts come first and are marked IsVisual; non-visual attachments follow with
        /// IsVisual left at its default. The MIME type is the content type's string form, which the
        /// last bounce check in Convert compares against.
        /// </summary>
        private IEnumerable<EmailAttachedFile> GetAttachments(IMail mail)
        {
            var files = new List<EmailAttachedFile>();
            if (mail.Visuals != null)
            {
                foreach (var visual in mail.Visuals)
                {
                    files.Add(new EmailAttachedFile() { File = visual.Data, FileName = visual.SafeFileName, MimeType = visual.ContentType.ToString(), IsVisual = true });
                }
            }
            if (mail.NonVisuals != null)
            {
                foreach (var nonVisual in mail.NonVisuals)
                {
                    files.Add(new EmailAttachedFile() { File = nonVisual.Data, FileName = nonVisual.SafeFileName, MimeType = nonVisual.ContentType.ToString() });
                }
            }
            return files;
        }
    }
}
