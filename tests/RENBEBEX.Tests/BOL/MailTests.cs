/*
 * Checks the mail services against tiny servers that the test runs on loopback TCP ports. An SMTP
 * sink records the recipients and the message text that SMTPService sends. A scripted line server
 * answers POP3 and IMAP commands so that Pop3Service and ImapService can log in and list message
 * ids. Raw messages written as CRLF strings are parsed by LimilabsMailConverter to check bounce
 * detection, the date fallback and attachments. The factory test checks which service each
 * protocol and authentication setting picks. Each server task starts before its client connects
 * and is awaited only after the client is disposed, so it has seen the whole session.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Services.Emails;
using RENBEBEX.BOL.Services.Emails.Protocols;
using Xunit;

namespace RENBEBEX.Tests.BOL;

/// <summary>
/// Message building and parsing through SMTPService and LimilabsMailConverter, and the POP3 and IMAP
/// sign-in of Pop3Service and ImapService, which stand on the Limilabs stand-in (MailKit/MimeKit).
/// </summary>
public class MailTests
{
    [Fact]
    public async Task SmtpService_sends_a_plain_text_message_to_every_recipient()
    {
        // Port 0 lets the operating system pick a free port, and the real number is read back from
        // LocalEndpoint after Start.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Started before the client connects, so the accept is already pending when SMTPService
        // connects.
        var server = ReceiveOneMessageAsync(listener);
        var settings = new AccountSettings
        {
            SMTPServer = "localhost",
            OutgoingPort = ((IPEndPoint)listener.LocalEndpoint).Port,
            OutgoingAuthentication = EmailAuthentication.None,
        };
        var email = new OutgoingEmail { SenderEmailAddress = "service@example.org", SenderName = "MonitorPro", Subject = "Import finished", Body = "3 files imported" };
        email.Recipients.Add(new OutgoingEmailRecipient { Email = "a@example.org", Name = "A" });
        email.Recipients.Add(new OutgoingEmailRecipient { Email = "b@example.org", Name = "B" });

        SendReceipt receipt;
        // Disposing the service ends the session before the server task is awaited, so the
        // recorded recipients and data are complete.
        using (var smtp = new SMTPService())
        {
            smtp.Connect(settings);
            receipt = smtp.Send(email);
        }
        var (recipients, eml) = await server;
        listener.Stop();

        Assert.True(receipt.Sent, receipt.Details);
        // The sink keeps the text after the colon of each RCPT line, so one entry is expected per
        // recipient, in sending order, with angle brackets.
        Assert.Equal(new[] { "<a@example.org>", "<b@example.org>" }, recipients);
        // The captured DATA text is parsed back with the converter that the incoming services are
        // also given, so this checks the round trip.
        var received = new LimilabsMailConverter().Convert("1", Encoding.UTF8.GetBytes(eml));
        Assert.Equal("Import finished", received.Subject);
        Assert.Equal("service@example.org", received.Sender);
        // Trimmed because the sink appends CRLF after every DATA line, so the body can end with a
        // line break.
        Assert.Equal("3 files imported", received.Body.Trim());
        Assert.False(received.IsHtml);
        Assert.False(received.IsBounceBack);
    }

    [Fact]
    public void A_failed_delivery_status_report_is_a_bounce_back()
    {
        // A multipart/report with report-type delivery-status whose status part says Action:
        // failed, which the converter must flag as a bounce back.
        var eml = string.Join("\r\n",
            "From: postmaster@example.org",
            "To: service@example.org",
            "Subject: Undeliverable",
            "Date: Tue, 3 Mar 2026 10:00:00 +0000",
            "MIME-Version: 1.0",
            "Content-Type: multipart/report; report-type=delivery-status; boundary=\"b\"",
            "",
            "--b",
            "Content-Type: text/plain",
            "",
            "Your message could not be delivered.",
            "--b",
            "Content-Type: message/delivery-status",
            "",
            "Reporting-MTA: dns; mx.example.org",
            "",
            "Final-Recipient: rfc822; nobody@example.org",
            "Action: failed",
            "Status: 5.1.1",
            "",
            "--b--",
            "");

        // The first argument becomes UniqueId unchanged, as the last assertion checks.
        var email = new LimilabsMailConverter().Convert("7", Encoding.ASCII.GetBytes(eml));

        Assert.True(email.IsBounceBack);
        Assert.Equal("7", email.UniqueId);
    }

    [Fact]
    public void Without_a_Date_header_the_latest_Received_date_is_used_and_attachments_are_kept()
    {
        // There is no Date header, and the two Received headers carry dates of 08:00 and 09:30;
        // the later one must be used.
        var eml = string.Join("\r\n",
            "Received: from a by b; Mon, 2 Mar 2026 08:00:00 +0000",
            "Received: from c by d; Mon, 2 Mar 2026 09:30:00 +0000",
            "From: Lab <lab@example.org>",
            "Subject: Results",
            "MIME-Version: 1.0",
            "Content-Type: multipart/mixed; boundary=\"b\"",
            "",
            "--b",
            "Content-Type: text/plain",
            "",
            "See attached.",
            "--b",
            "Content-Type: text/csv; name=\"results.csv\"",
            "Content-Disposition: attachment; filename=\"results.csv\"",
            "Content-Transfer-Encoding: base64",
            "",
            Convert.ToBase64String(Encoding.ASCII.GetBytes("Site,Value\r\nA,1\r\n")),
            "--b--",
            "");

        var email = new LimilabsMailConverter().Convert("8", Encoding.ASCII.GetBytes(eml));

        // Both sides are compared in local time, so 09:30 UTC matches whatever the machine's time
        // zone is.
        Assert.Equal(new DateTimeOffset(2026, 3, 2, 9, 30, 0, TimeSpan.Zero).LocalDateTime, email.Date);
        // Assert.Single fails unless exactly one attachment is found, so the text/plain body part
        // must not be listed.
        var file = Assert.Single(email.AttachedFiles);
        Assert.Equal("results.csv", file.FileName);
        Assert.Equal("text/csv", file.MimeType);
        // The base64 part must decode back to the original bytes, line breaks included.
        Assert.Equal("Site,Value\r\nA,1\r\n", Encoding.ASCII.GetString(file.File));
        Assert.False(email.IsBounceBack);
    }

    [Fact]
    public void The_server_factories_pick_the_protocol_and_refuse_an_unknown_one()
    {
        var incoming = new IncomingEmailServerFactory();

        // Protocol 0 gives POP3 and 1 gives IMAP; ExchangeOnline authentication overrides protocol
        // 1, and protocol 2 has no service and throws.
        Assert.IsType<Pop3Service>(incoming.GetServer(new AccountSettings { IncomingProtocol = 0 }));
        Assert.IsType<ImapService>(incoming.GetServer(new AccountSettings { IncomingProtocol = 1 }));
        Assert.IsType<ExchangeOnlineService>(incoming.GetServer(new AccountSettings { IncomingProtocol = 1, IncomingAuthentication = EmailAuthentication.ExchangeOnline }));
        Assert.Throws<NotImplementedException>(() => incoming.GetServer(new AccountSettings { IncomingProtocol = 2 }));
        Assert.IsType<SMTPService>(new OutgoingEmailServerFactory().GetServer(new AccountSettings { OutgoingAuthentication = EmailAuthentication.PlainText }));
    }

    [Fact]
    public async Task Pop3Service_and_ImapService_log_in_on_an_unencrypted_connection()
    {
        var pop3Listener = new TcpListener(IPAddress.Loopback, 0);
        pop3Listener.Start();
        // POP3 replies are keyed on the upper-cased first word. CAPA and UIDL are multi-line
        // answers ended by a lone dot, and STAT reports one message. UIDL maps message 1 to msg-1,
        // the id GetIds should return, and every other command gets +OK.
        var pop3Server = ServeOneSessionAsync(pop3Listener, "+OK ready", line => line.Split(' ')[0].ToUpperInvariant() switch
        {
            "CAPA" => "+OK\r\nUSER\r\nUIDL\r\n.",
            "STAT" => "+OK 1 120",
            "UIDL" => "+OK\r\n1 msg-1\r\n.",
            _ => "+OK",
        });
        var imapListener = new TcpListener(IPAddress.Loopback, 0);
        imapListener.Start();
        // IMAP lines start with a client tag that each tagged OK must echo, so the tag is split
        // off and the command word is read from the rest.
        var imapServer = ServeOneSessionAsync(imapListener, "* OK ready", line =>
        {
            var tag = line.Split(' ')[0];
            var command = line.Substring(tag.Length + 1);
            return command.Split(' ')[0].ToUpperInvariant() switch
            {
                "CAPABILITY" => "* CAPABILITY IMAP4rev1\r\n" + tag + " OK done",
                "LIST" => (command.Contains("INBOX") ? "* LIST (\\HasNoChildren) \"/\" INBOX\r\n" : "* LIST (\\Noselect) \"/\" \"\"\r\n") + tag + " OK done",
                "SELECT" => "* 1 EXISTS\r\n* 0 RECENT\r\n* OK [UIDVALIDITY 1] ok\r\n" + tag + " OK [READ-WRITE] done",
                "UID" => "* SEARCH 7\r\n" + tag + " OK done",
                "LOGOUT" => "* BYE\r\n" + tag + " OK done",
                _ => tag + " OK done",
            };
        });
        // NotEncrypted keeps both connections as plain TCP, because the scripted servers only read
        // and write ASCII lines.
        var settings = new AccountSettings
        {
            IncomingServer = "localhost",
            IncomingEncryption = (byte)EmailEncryption.NotEncrypted,
            IncomingAuthentication = EmailAuthentication.PlainText,
            IncomingAccountName = "inbox@example.org",
            IncomingPassword = "secret",
        };

        IEnumerable<string> pop3Ids, imapIds;
        using (var pop3 = new Pop3Service(new LimilabsMailConverter()))
        {
            // One settings object serves both clients, and only the port is switched before each
            // Connect.
            settings.IncomingPort = ((IPEndPoint)pop3Listener.LocalEndpoint).Port;
            pop3.Connect(settings);
            pop3Ids = pop3.GetIds().ToList();
            pop3.Disconnect();
        }
        using (var imap = new ImapService(new LimilabsMailConverter()))
        {
            settings.IncomingPort = ((IPEndPoint)imapListener.LocalEndpoint).Port;
            imap.Connect(settings);
            imapIds = imap.GetIds().ToList();
            imap.Disconnect();
        }
        // Awaited after both clients are disposed, so each command list covers the whole session.
        var pop3Commands = await pop3Server;
        var imapCommands = await imapServer;
        pop3Listener.Stop();
        imapListener.Stop();

        Assert.Equal(new[] { "msg-1" }, pop3Ids);
        Assert.Contains("USER inbox@example.org", pop3Commands);
        Assert.Equal(new[] { "7" }, imapIds);
        // Each IMAP line carries the tag first, so the LOGIN command with name and password is
        // found with Contains.
        Assert.Contains(imapCommands, c => c.Contains("LOGIN inbox@example.org secret"));
    }

    /// <summary>
    /// A minimal line-based mail server on this machine for one session: greets, answers each command
    /// line with the given reply until QUIT or LOGOUT, and returns the lines received.
    /// </summary>
    private static async Task<List<string>> ServeOneSessionAsync(TcpListener listener, string greeting, Func<string, string> reply)
    {
        using var client = await listener.AcceptTcpClientAsync();
        using var stream = client.GetStream();
        // The writer uses CRLF line ends and AutoFlush, so each reply reaches the client at once
        // instead of sitting in a buffer.
        var reader = new StreamReader(stream, Encoding.ASCII);
        var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
        var lines = new List<string>();
        await writer.WriteLineAsync(greeting);
        string line;
        // ReadLineAsync returns null when the client closes the connection, which also ends the
        // session.
        while ((line = await reader.ReadLineAsync()) != null)
        {
            lines.Add(line);
            // The reply is written before the end check, so QUIT and LOGOUT still get their
            // answer.
            await writer.WriteLineAsync(reply(line));
            // POP3 ends with a bare QUIT and IMAP with a tagged LOGOUT, so for IMAP only the
            // suffix is matched; for example "A5 LOGOUT" stops the loop.
            if (line.ToUpperInvariant() == "QUIT" || line.ToUpperInvariant().EndsWith(" LOGOUT"))
                break;
        }
        return lines;
    }

    /// <summary>A minimal SMTP server on this machine that accepts one message.</summary>
    private static async Task<(List<string> Recipients, string Eml)> ReceiveOneMessageAsync(TcpListener listener)
    {
        using var client = await listener.AcceptTcpClientAsync();
        using var stream = client.GetStream();
        var reader = new StreamReader(stream, Encoding.ASCII);
        var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
        var recipients = new List<string>();
        var data = new StringBuilder();
        // True between DATA and the lone dot line; while it is set, each line is message text, not
        // a command.
        var inData = false;
        await writer.WriteLineAsync("220 localhost ready");
        string line;
        while ((line = await reader.ReadLineAsync()) != null)
        {
            if (inData)
            {
                // A line holding only a dot ends the message and is answered with 250 straight
                // away.
                if (line == ".")
                {
                    inData = false;
                    await writer.WriteLineAsync("250 queued");
                }
                else
                {
                    // Undoes dot-stuffing, so a received "..x" is stored as ".x"; every stored
                    // line gets its CRLF back.
                    data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                }
                continue;
            }
            var command = line.Split(' ')[0].ToUpperInvariant();
            if (command == "EHLO" || command == "HELO")
                await writer.WriteLineAsync("250 localhost");
            else if (command == "RCPT")
            {
                recipients.Add(line.Substring(line.IndexOf(':') + 1).Trim());
                await writer.WriteLineAsync("250 ok");
            }
            else if (command == "DATA")
            {
                inData = true;
                await writer.WriteLineAsync("354 go ahead");
            }
            else if (command == "QUIT")
            {
                await writer.WriteLineAsync("221 bye");
                break;
            }
            else
                await writer.WriteLineAsync("250 ok");
        }
        return (recipients, data.ToString());
    }
}
