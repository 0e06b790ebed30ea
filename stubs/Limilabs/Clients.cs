// A stand-in for the unserved Limilabs Mail.dll (IMAP, POP3 and SMTP clients), with only the members
// this repo calls; MailKit does the work.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Limilabs.Mail;
using Limilabs.Mail.Headers;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Net.Pop3;
using MailKit.Net.Smtp;
using MailKit.Search;
using MailKit.Security;
using MimeKit;

namespace Limilabs.Client
{
    /// <summary>Connection and login shared by the three clients.</summary>
    public abstract class ClientBase<TService> : IDisposable
        where TService : MailService, new()
    {
        private string _host;
        private int _port;

        protected TService Service { get; } = new TService();

        public bool Connected
        {
            get { return Service.IsConnected; }
        }

        /// <summary>Connects without encryption.</summary>
        public void Connect(string host, int port)
        {
            Connect(host, port, false);
        }

        public void Connect(string host, int port, bool useSSL)
        {
            _host = host;
            _port = port;
            Service.Connect(host, port, useSSL ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
        }

        /// <summary>
        /// Upgrades a plain connection with STARTTLS. MailKit negotiates STARTTLS while connecting, so the
        /// plain connection is closed and opened again with it.
        /// </summary>
        public void StartTLS()
        {
            if (Service.IsConnected)
                Service.Disconnect(true);
            Service.Connect(_host, _port, SecureSocketOptions.StartTls);
        }

        /// <summary>Logs in with the strongest mechanism the server offers.</summary>
        public void UseBestLogin(string user, string password)
        {
            Service.Authenticate(user, password);
        }

        /// <summary>
        /// In this stub Login does exactly what UseBestLogin does, because MailKit picks the
        /// authentication mechanism from the server's capabilities. In Mail.dll, Login uses the
        /// protocol's plain login command instead of choosing a mechanism.
        /// </summary>
        public void Login(string user, string password)
        {
            Service.Authenticate(user, password);
        }

        public void Close()
        {
            if (Service.IsConnected)
                Service.Disconnect(true);
        }

        public void Dispose()
        {
            try
            {
                Close();
            }
            catch (Exception)
            {
                // The connection is gone already; nothing to close.
            }
            Service.Dispose();
        }
    }
}

namespace Limilabs.Client.IMAP
{
    public class Flag
    {
        public static readonly Flag Unseen = new Flag("UNSEEN", SearchQuery.NotSeen);
        public static readonly Flag Seen = new Flag("SEEN", SearchQuery.Seen);
        public static readonly Flag Deleted = new Flag("DELETED", SearchQuery.Deleted);
        public static readonly Flag All = new Flag("ALL", SearchQuery.All);

        private Flag(string name, SearchQuery query)
        {
            Name = name;
            Query = query;
        }

        public string Name { get; }
        internal SearchQuery Query { get; }
    }

    public class FolderStatus
    {
        public string Name { get; internal set; }
        public long MessageCount { get; internal set; }
        public long Recent { get; internal set; }
        public long UIDValidity { get; internal set; }
    }

    public class Imap : ClientBase<ImapClient>
    {
        public FolderStatus SelectInbox()
        {
            var inbox = Service.Inbox;
            inbox.Open(FolderAccess.ReadWrite);
            return new FolderStatus { Name = inbox.Name, MessageCount = inbox.Count, Recent = inbox.Recent, UIDValidity = inbox.UidValidity };
        }

        /// <summary>UIDs of the messages of the selected folder that carry the flag.</summary>
        public List<long> Search(Flag flag)
        {
            return Selected().Search(flag.Query).Select(uid => (long)uid.Id).ToList();
        }

        /// <summary>The raw eml of the message; fetching marks it seen.</summary>
        public byte[] GetMessageByUID(long uid)
        {
            var folder = Selected();
            var id = new UniqueId((uint)uid);
            var message = folder.GetMessage(id);
            folder.AddFlags(id, MessageFlags.Seen, true);
            using (var stream = new MemoryStream())
            {
                message.WriteTo(stream);
                return stream.ToArray();
            }
        }

        public void DeleteMessageByUID(long uid)
        {
            var folder = Selected();
            var id = new UniqueId((uint)uid);
            folder.AddFlags(id, MessageFlags.Deleted, true);
            if (Service.Capabilities.HasFlag(ImapCapabilities.UidPlus))
                folder.Expunge(new[] { id });
            else
                folder.Expunge();
        }

        private IMailFolder Selected()
        {
            if (!Service.Inbox.IsOpen)
                throw new InvalidOperationException("No folder is selected: call SelectInbox first.");
            return Service.Inbox;
        }
    }
}

namespace Limilabs.Client.POP3
{
    public class Pop3 : ClientBase<Pop3Client>
    {
        private List<string> _uids;

        /// <summary>UIDs of every message in the mailbox.</summary>
        public List<string> GetAll()
        {
            _uids = Service.GetMessageUids().ToList();
            return new List<string>(_uids);
        }

        public byte[] GetMessageByUID(string uid)
        {
            using (var source = Service.GetStream(IndexOf(uid)))
            using (var stream = new MemoryStream())
            {
                source.CopyTo(stream);
                return stream.ToArray();
            }
        }

        /// <summary>Marks the message deleted; the server removes it when the session closes.</summary>
        public void DeleteMessageByUID(string uid)
        {
            Service.DeleteMessage(IndexOf(uid));
        }

        private int IndexOf(string uid)
        {
            if (_uids == null || !_uids.Contains(uid))
                _uids = Service.GetMessageUids().ToList();
            var index = _uids.IndexOf(uid);
            if (index < 0)
                throw new ArgumentException("There is no message with UID " + uid + ".", nameof(uid));
            return index;
        }
    }
}

namespace Limilabs.Client.SMTP
{
    public enum SendMessageStatus
    {
        Success,
        PartialSuccess,
        Failure
    }

    public interface ISendMessageResult
    {
        SendMessageStatus Status { get; }
    }

    public class SendMessageResult : ISendMessageResult
    {
        internal SendMessageResult(SendMessageStatus status, string response)
        {
            Status = status;
            Response = response;
        }

        public SendMessageStatus Status { get; }
        public string Response { get; }

        public override string ToString()
        {
            return Status + ": " + Response;
        }
    }

    public class Smtp : ClientBase<SmtpClient>
    {
        /// <summary>
        /// Sends to the message's To, Cc and Bcc (or the envelope recipients set on the builder). A
        /// command the server refuses gives a Failure result with the server's answer.
        /// </summary>
        public ISendMessageResult SendMessage(IMail mail)
        {
            var mimeMail = mail as MimeMail;
            var message = mimeMail?.Message ?? MimeMessage.Load(new MemoryStream(mail.Render()));
            try
            {
                string response;
                if (mimeMail != null && (mimeMail.EnvelopeFrom != null || mimeMail.EnvelopeRecipients.Count > 0))
                {
                    var sender = mimeMail.EnvelopeFrom?.ToMailboxAddress() ?? message.Sender ?? message.From.Mailboxes.First();
                    var recipients = mimeMail.EnvelopeRecipients.Count > 0
                        ? mimeMail.EnvelopeRecipients.Select(r => r.ToMailboxAddress())
                        : message.GetRecipients(true);
                    response = Service.Send(message, sender, recipients);
                }
                else
                {
                    response = Service.Send(message);
                }
                return new SendMessageResult(SendMessageStatus.Success, response);
            }
            catch (SmtpCommandException ex)
            {
                // This stub never returns PartialSuccess. MailKit throws SmtpCommandException as
                // soon as the server refuses any recipient, so one refused address turns the whole
                // send into a Failure. Mail.dll, by contrast, reports PartialSuccess when only
                // some recipients are refused. Only SmtpCommandException is caught here, so
                // connection and protocol errors propagate to the caller.
                return new SendMessageResult(SendMessageStatus.Failure, ex.StatusCode + " " + ex.Message);
            }
        }
    }
}
