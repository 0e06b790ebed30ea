/*
 * Console job that sends each pending email to its recipient and records the outcome. Main builds
 * the data access from command-line arguments, checks for pending work, loads account settings and
 * the SMS gateway domain, then hands one connected outgoing server to ProcessEmails. For each
 * pending email and recipient pair it loads the email, recipient and contact, builds a message and
 * sends it, then saves the recipient's updated status. Any exception inside that flow is logged to
 * the database and the process exits with -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Services.Emails;

namespace RENBEBEX.MP5Email
{
    internal class Program
    {
        /// <summary>
        /// Shared with PrepareEmail. It is loaded only when there is pending work and stays empty
        /// otherwise, which turns off SMS addressing.
        /// </summary>
        private static string _emailToSMSDomain = string.Empty;

        /// <summary>
        /// Returns 0 on a normal run, even when nothing was sent, and -1 when an exception was
        /// logged.
        /// </summary>
        private static int Main()
        {
            // This runs before the try, so bad arguments end the process without a database log
            // entry.
            DataAccess db = new DataAccess(ParseArguments());

            int emailsSent = 0;

            try
            {
                IEnumerable<EmailToSend> emailsToSend = db.ListEmailsToSend();
                if (emailsToSend.Any())
                {
                    _emailToSMSDomain = db.LoadOption("EmailToSMSDomain") ?? string.Empty;

                    AccountSettings accountSettings = db.GetEmailAccountSettings();
                    if (accountSettings == null)
                    {
                        // Caught by the handler below, so a missing configuration is logged and
                        // the run returns -1.
                        throw new ArgumentException("No email account settings found. Please configure them first.");
                    }

                    RENBEBEX.BOL.Interfaces.Services.Emails.Protocols.IOutgoingEmailServer emailServer = new OutgoingEmailServerFactory().GetServer(accountSettings);

                    // Disposes the server whether processing finishes or throws.
                    using (emailServer)
                    {
                        emailsSent = ProcessEmails(emailServer, accountSettings, db, emailsToSend);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message and stack trace are joined with CRLF and then cut to 1000 characters
                // by LogError.
                string exceptionMessage = string.Join("\r\n", ex.Message, ex.StackTrace);
                db.LogError(exceptionMessage);
                return -1;
            }

            if (emailsSent > 0)
            {
                db.LogError($"Finished sending {emailsSent} email(s).");
            }
            else
            {
                db.LogError("Finished checking for emails to send.");
            }

            return 0;
        }

        /// <summary>
        /// Connects once and reuses that connection for every message. A pair whose email or
        /// recipient row is missing is skipped without any status update. Returns how many sends
        /// succeeded.
        /// </summary>
        private static int ProcessEmails(RENBEBEX.BOL.Interfaces.Services.Emails.Protocols.IOutgoingEmailServer emailServer, BOL.Domain.Emails.AccountSettings accountSettings, DataAccess db, IEnumerable<EmailToSend> emailsToSend)
        {
            int emailsSent = 0;

            emailServer.Connect(accountSettings);

            foreach (EmailToSend emailToSend in emailsToSend)
            {
                Email email = db.LoadEmail(emailToSend.Id);
                OutgoingEmailRecipient recipient = db.LoadEmailRecipient(emailToSend.EmailRecipientId);
                if (email != null && recipient != null)
                {
                    string ccRecipientsList = string.Empty;
                    // The addresses of all recipients of the same email are joined with ';'.
                    // PrepareEmail puts this list into the body; it is not sent as CC.
                    if (recipient.CCAllEmails)
                    {
                        ccRecipientsList = string.Join(';', db.ListEmailRecipients(emailToSend.Id).Select(x => x.Email));
                    }

                    Contact contact = db.LoadContact(recipient.ContactId);
                    if (contact != null)
                    {
                        if (contact.Status != BOL.Domain.Enums.Infrastructure.StatusState.Deleted)
                        {
                            IEnumerable<OutgoingEmailAttachment> attachments = db.LoadEmailAttachments(emailToSend.Id);
                            OutgoingEmail outgoingEmail = PrepareEmail(accountSettings, email, attachments, recipient, contact, ccRecipientsList);

                            SendReceipt sendReceipt = SendEmail(emailServer, outgoingEmail, recipient);
                            if (sendReceipt.Sent) emailsSent++;

                            recipient.LastAttempt = DateTime.Now;
                            // On success the status becomes Success and the message is cleared. On
                            // failure only the attempt count and message change, so the status
                            // keeps its loaded value.
                            if (sendReceipt.Sent)
                            {
                                recipient.Status = (byte)EmailRecipientStatus.Success;
                                recipient.Message = string.Empty;
                            }
                            else
                            {
                                recipient.Attempts += 1;
                                recipient.Message = sendReceipt.Details;
                            }
                        }
                        else
                        {
                            // A deleted contact or a missing contact both mark the recipient as
                            // failed and count an attempt without sending.
                            recipient.LastAttempt = DateTime.Now;
                            recipient.Attempts += 1;
                            recipient.Status = (byte)EmailRecipientStatus.Failure;
                            recipient.Message = "Contact is deleted, aborting send";
                        }

                        db.UpdateRecipientStatus(recipient);
                    }
                    else
                    {
                        recipient.LastAttempt = DateTime.Now;
                        recipient.Attempts += 1;
                        recipient.Status = (byte)EmailRecipientStatus.Failure;
                        recipient.Message = $"Contact with id {recipient.ContactId} not found, aborting send";
                        db.UpdateRecipientStatus(recipient);
                    }
                }
            }

            return emailsSent;
        }

        /// <summary>
        /// Turns arguments like "/server=host" into the key SERVER with the value host. Keys are
        /// trimmed and upper-cased after the leading slashes are removed.
        /// </summary>
        private static IDictionary<string, string> ParseArguments()
        {
            IDictionary<string, string> connectionArguments = new Dictionary<string, string>();

            foreach (string argument in Environment.GetCommandLineArgs().Skip(1))
            {
                string[] parts = argument.Split('=');
                string key = parts[0].TrimStart('/').ToUpperInvariant().Trim();
                if (key == "WINAUTH")
                {
                    // WINAUTH needs no '=' part. Any other argument without '=' makes parts[1]
                    // throw, and a repeated key makes Add throw.
                    connectionArguments.Add(key, "true");
                }
                else
                {
                    connectionArguments.Add(key, parts[1].Trim());
                }

            }

            return connectionArguments;
        }

        /// <summary>
        /// The body joins the email body, the CC address list and the footer with CRLF, dropping
        /// blank parts. For example, body "Hi", an empty list and footer "Bye" give "Hi\r\nBye".
        /// </summary>
        private static OutgoingEmail PrepareEmail(AccountSettings accountSettings, Email email, IEnumerable<OutgoingEmailAttachment> attachments, OutgoingEmailRecipient recipient, Contact contact, string ccRecipientsList)
        {
            OutgoingEmail outgoingEmail = new OutgoingEmail()
            {
                SenderEmailAddress = accountSettings.OutgoingFromEmail,
                SenderName = accountSettings.OutgoingFromName,
                Subject = email.Subject,
                Body = string.Join("\r\n", new string[]
                {
                    email.Body,
                    ccRecipientsList,
                    accountSettings.Footer
                }.Where(x => !string.IsNullOrWhiteSpace(x))),
                IsHtml = email.IsHTMLEmail
            };

            // For SMS recipients with a gateway domain configured, the single address is the
            // contact's mobile number at that domain. Otherwise every address in the contact's
            // email string is used.
            if (recipient.IsSMS && !string.IsNullOrWhiteSpace(_emailToSMSDomain))
            {
                outgoingEmail.Recipients.Add(new OutgoingEmailRecipient() { Email = $"{contact.Mobile}@{_emailToSMSDomain}" });
            }
            else
            {
                outgoingEmail.Recipients.AddRange(GenerateRecipientsFromContactsString(contact.Emails));
            }

            outgoingEmail.Attachments.AddRange(attachments);

            return outgoingEmail;
        }

        private static SendReceipt SendEmail(RENBEBEX.BOL.Interfaces.Services.Emails.Protocols.IOutgoingEmailServer emailServer, OutgoingEmail outgoingEmail, OutgoingEmailRecipient recipient)
        {
            return emailServer.Send(outgoingEmail);
        }

        /// <summary>
        /// Splits on ';', trims each part and drops blank ones. For example, "a; ;b" gives two
        /// recipients, "a" and "b".
        /// </summary>
        private static ICollection<OutgoingEmailRecipient> GenerateRecipientsFromContactsString(string contacts)
        {
            List<OutgoingEmailRecipient> recipients = new List<OutgoingEmailRecipient>();
            string[] emailAddresses = contacts.Split(';').Select(x => x.Trim()).ToArray();
            foreach (string email in emailAddresses)
            {
                if (!string.IsNullOrWhiteSpace(email))
                {
                    recipients.Add(new OutgoingEmailRecipient() { Email = email });
                }
            }
            return recipients;
        }
    }
}
