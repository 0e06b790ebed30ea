using System.Net;
using System.Net.Sockets;
using System.Text;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Services.Emails.Protocols;
using Xunit;

namespace RENBEBEX.Tests.MP5Email;

/// <summary>
/// Shares the collection with ProgramTests because PrepareEmail sets the static SMS domain.
/// </summary>
[Collection("MP5Email Program")]
public class SmtpSendTests
{
    /// <summary>A one-message SMTP server on localhost that keeps what the client said.</summary>
    private static async Task<string> ServeOneMessage(TcpListener listener)
    {
        var transcript = new StringBuilder();
        using TcpClient client = await listener.AcceptTcpClientAsync();
        using NetworkStream stream = client.GetStream();
        using var reader = new StreamReader(stream, Encoding.ASCII);
        // SMTP lines end in CRLF. AutoFlush sends each reply at once so the client is never left
        // waiting on a buffered one.
        using var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
        // The server speaks first with its 220 greeting, before reading anything.
        await writer.WriteLineAsync("220 localhost ready");
        string line;
        while ((line = await reader.ReadLineAsync()) != null)
        {
            transcript.AppendLine(line);
            string command = line.ToUpperInvariant();
            if (command.StartsWith("EHLO") || command.StartsWith("HELO")) await writer.WriteLineAsync("250 localhost");
            else if (command.StartsWith("DATA"))
            {
                await writer.WriteLineAsync("354 go ahead");
                while ((line = await reader.ReadLineAsync()) != null && line != ".") transcript.AppendLine(line);
                await writer.WriteLineAsync("250 queued");
            }
            else if (command.StartsWith("QUIT")) { await writer.WriteLineAsync("221 bye"); break; }
            else await writer.WriteLineAsync("250 OK");
        }
        return transcript.ToString();
    }

    [Fact]
    public async Task SmsMessage_IsSentThroughSmtpService()
    {
        // Port 0 lets the system pick a free port, which is then read back from LocalEndpoint.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Serving starts before the client connects, and the accept waits for it.
        Task<string> server = ServeOneMessage(listener);
        var account = new AccountSettings
        {
            SMTPServer = "localhost",
            OutgoingPort = ((IPEndPoint)listener.LocalEndpoint).Port,
            OutgoingEncryption = (byte)EmailEncryption.None,
            OutgoingAuthentication = EmailAuthentication.None,
            OutgoingFromEmail = "alerts@example.org",
            OutgoingFromName = "Alerts",
        };
        OutgoingEmail email = ProgramTests.PrepareEmail("sms.example.org", account, "Level high", new OutgoingEmailRecipient { IsSMS = true }, new Contact { Mobile = "0712345678" }, string.Empty);

        SendReceipt receipt;
        using (var smtp = new SMTPService())
        {
            smtp.Connect(account);
            receipt = smtp.Send(email);
        }
        // WaitAsync caps the wait at 30 seconds, so a client that never finishes fails the test
        // instead of hanging.
        string transcript = await server.WaitAsync(TimeSpan.FromSeconds(30));
        listener.Stop();

        Assert.True(receipt.Sent, receipt.Details);
        Assert.Contains("MAIL FROM:<alerts@example.org>", transcript);
        Assert.Contains("RCPT TO:<0712345678@sms.example.org>", transcript);
        Assert.Contains("Subject: Alarm", transcript);
    }
}
