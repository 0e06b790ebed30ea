/*
 * Sends plain-text mail through the Limilabs Smtp client. Connect must run first with the
 * account's outgoing settings, then Send builds a message from an OutgoingEmail and reports the
 * server's outcome as a SendReceipt.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Interfaces.Services.Emails.Protocols;
using Limilabs.Client.SMTP;
using Limilabs.Mail;
using Limilabs.Mail.Headers;


namespace RENBEBEX.BOL.Services.Emails.Protocols
{
    public class SMTPService
        : Smtp, IOutgoingEmailServer
    {
        #region Public Methods

        public void Connect(AccountSettings settings)
        {
            // TLSOrSSL connects unencrypted and then upgrades with StartTLS; otherwise the
            // connection uses implicit SSL only for the SSL setting and stays plain for any other
            // value.
            if ((EmailEncryption)settings.OutgoingEncryption == EmailEncryption.TLSOrSSL)
            {
                Connect(settings.SMTPServer, settings.OutgoingPort);
                StartTLS();
            }
            else
            {
                Connect(settings.SMTPServer, settings.OutgoingPort, (EmailEncryption)settings.OutgoingEncryption == EmailEncryption.SSL);
            }

            if (settings.OutgoingAuthentication != EmailAuthentication.None)
                UseBestLogin(settings.OutgoingAccountName, settings.OutgoingPassword);

            if (!Connected)
                throw new System.Configuration.ConfigurationErrorsException("Failed to Connect to the SMTP server. Check configuration.");
        }        

        public SendReceipt Send(OutgoingEmail email)
        {
            // The body is set as plain text with a single From mailbox, and every recipient is
            // added to To, none to Cc or Bcc.
            var builder = new MailBuilder();
            builder.Text = email.Body;
            builder.Subject = email.Subject;
            builder.From.Add(new MailBox(email.SenderEmailAddress, email.SenderName));
            
            foreach (var item in email.Recipients)
            {
                builder.To.Add(new MailBox(item.Email, item.Name));
            }

            var message = builder.Create();
            var result = SendMessage(message);

            // Sent is true only for a Success status, while Details keeps the result's text form
            // whatever the outcome.
            return new SendReceipt
            {
                Sent = result.Status == SendMessageStatus.Success,
                Details = result.ToString(),
            };
        }
        #endregion
    }
}
