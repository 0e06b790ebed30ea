/*
 * The tests reach the e-mail sender's internal Program in two ways: by running its assembly as a
 * separate process, and by calling its private PrepareEmail through reflection. The process tests
 * check the exit code and error output for missing or malformed arguments. The PrepareEmail tests
 * set the static SMS domain first, so they share one collection and never run side by side. They
 * then check how the recipients, body and sender are chosen.
 */
using System.Diagnostics;
using System.Reflection;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Emails;
using Xunit;

namespace RENBEBEX.Tests.MP5Email;

/// <summary>
/// The e-mail sender's classes are internal: they are reached through its assembly.
/// </summary>
[Collection("MP5Email Program")] // PrepareEmail reads a static field the tests set
public class ProgramTests
{
    internal static readonly Assembly MP5Email = Assembly.Load("RENBEBEX.MP5Email");
    private static readonly Type ProgramType = MP5Email.GetType("RENBEBEX.MP5Email.Program");

    /// <summary>
    /// Runs the sender under dotnet with the given arguments and returns its exit code and error
    /// output.
    /// </summary>
    private static (int ExitCode, string Error) Run(params string[] args)
    {
        var start = new ProcessStartInfo("dotnet") { RedirectStandardError = true, RedirectStandardOutput = true };
        start.ArgumentList.Add(MP5Email.Location);
        foreach (string arg in args) start.ArgumentList.Add(arg);
        using Process process = Process.Start(start);
        // The error stream is read to its end before WaitForExit, so a full pipe cannot stall the
        // child.
        string error = process.StandardError.ReadToEnd();
        process.WaitForExit();
        return (process.ExitCode, error);
    }

    internal static OutgoingEmail PrepareEmail(string smsDomain, AccountSettings account, string body, OutgoingEmailRecipient recipient, Contact contact, string ccList)
    {
        // The SMS domain lives in a static field, so it must be set before each call and affects
        // the whole process.
        ProgramType.GetField("_emailToSMSDomain", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, smsDomain);
        object email = Activator.CreateInstance(MP5Email.GetType("RENBEBEX.MP5Email.Email"));
        email.GetType().GetProperty("Subject").SetValue(email, "Alarm");
        email.GetType().GetProperty("Body").SetValue(email, body);
        // Calls PrepareEmail with the account, a subject of "Alarm", the given body, no
        // attachments, the recipient, the contact and the cc list.
        return (OutgoingEmail)ProgramType.GetMethod("PrepareEmail", BindingFlags.NonPublic | BindingFlags.Static)
            .Invoke(null, new object[] { account, email, new List<OutgoingEmailAttachment>(), recipient, contact, ccList });
    }

    [Fact]
    public void NoArguments_EndsOnMissingServer()
    {
        var (exitCode, error) = Run();

        Assert.NotEqual(0, exitCode);
        Assert.Contains("KeyNotFoundException", error);
        // With no arguments, startup fails looking up the SERVER key.
        Assert.Contains("'SERVER'", error);
    }

    [Fact]
    public void ArgumentWithoutValue_EndsOnParsing()
    {
        // A switch with no value fails while parsing, with an index out of range.
        var (exitCode, error) = Run("/SERVER");

        Assert.NotEqual(0, exitCode);
        Assert.Contains("IndexOutOfRangeException", error);
    }

    [Fact]
    public void SmsRecipient_WithDomain_GoesToMobileAtDomain()
    {
        var contact = new Contact { Mobile = "0712345678", Emails = "ann@example.org" };

        OutgoingEmail email = PrepareEmail("sms.example.org", new AccountSettings(), "Level high", new OutgoingEmailRecipient { IsSMS = true }, contact, string.Empty);

        // An SMS recipient with a domain set gets one address, the mobile number at that domain,
        // and the contact's e-mails are ignored.
        Assert.Equal(new[] { "0712345678@sms.example.org" }, email.Recipients.Select(r => r.Email));
    }

    [Fact]
    public void SmsRecipient_WithoutDomain_FallsBackToContactEmails()
    {
        var contact = new Contact { Mobile = "0712345678", Emails = "ann@example.org; ;bob@example.org;" };

        OutgoingEmail email = PrepareEmail(string.Empty, new AccountSettings(), "Level high", new OutgoingEmailRecipient { IsSMS = true }, contact, string.Empty);

        // With no domain the contact's e-mails are split on semicolons, and empty or blank entries
        // are dropped.
        Assert.Equal(new[] { "ann@example.org", "bob@example.org" }, email.Recipients.Select(r => r.Email));
    }

    [Fact]
    public void Body_JoinsTextCcListAndFooter_SkippingBlanks()
    {
        var account = new AccountSettings { Footer = "-- Monitor", OutgoingFromEmail = "alerts@example.org", OutgoingFromName = "Alerts" };

        // A cc list of one space counts as blank and is left out of the body.
        OutgoingEmail email = PrepareEmail(string.Empty, account, "Level high", new OutgoingEmailRecipient(), new Contact { Emails = "ann@example.org" }, " ");

        // The text and footer are joined by CRLF and the blank cc list adds no line; the sender's
        // address and name come from the account.
        Assert.Equal("Level high\r\n-- Monitor", email.Body);
        Assert.Equal("alerts@example.org", email.SenderEmailAddress);
        Assert.Equal("Alerts", email.SenderName);
    }
}
