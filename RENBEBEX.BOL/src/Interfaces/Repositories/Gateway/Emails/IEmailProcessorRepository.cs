using RENBEBEX.BOL.ClientData.Emails;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.DAL.Gateway.Entities.Emails;
using EmailLog = RENBEBEX.BOL.Domain.Emails.EmailLog;
using EmailRule = RENBEBEX.BOL.Domain.Emails.EmailRule;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;

/// <summary>
/// Manages incoming-email rules, three recipient lists (email alerts, always notify, response
/// whitelist) and per-email logs. The add methods insert only when the address is not already
/// listed and return -1 otherwise, so callers must check for -1 instead of expecting an exception
/// on a duplicate. The delete methods take the row ID, not the address, and do nothing when no row
/// matches. GetLastEmailProcessorRan returns null when no check has been recorded. Only the log
/// lookup and the retry are asynchronous. EmailRetryAsync does not process the email itself; it
/// sets a flag so that a later email processor run picks the message up again.
/// </summary>
public interface IEmailProcessorRepository
{
    /// <summary>
    ///     Get a specific email rule based on the id passed in.
    /// </summary>
    /// <param name="ruleId">The email rule to return.</param>
    /// <returns>The specific email rule object.</returns>
    EmailRule GetSingleEmailRule(int ruleId);

    /// <summary>
    ///     Delete an email rule.
    /// </summary>
    /// <param name="ruleId">The Rule to delete.</param>
    void DeleteRule(int ruleId);

    /// <summary>
    ///     Get the last time an email was checked on IMAP server.
    /// </summary>
    /// <returns>Null, else the date and time the email was checked.</returns>
    DateTime? GetLastEmailProcessorRan();

    /// <summary>
    ///     Get a list of all email email rules.
    /// </summary>
    /// <returns>All email rules.</returns>
    IEnumerable<EmailRule> GetAllEmailRules();

    /// <summary>
    ///     Get a list of all recipients in the email alerts table.
    /// </summary>
    /// <returns>List of matching email alerts.</returns>
    IEnumerable<tblEmailAlertRecipient> GetAllEmailAlertRecipients();

    /// <summary>
    ///     Get a list of all recipients in the response to email sender list.
    /// </summary>
    /// <returns>List of matching response to email sender list.</returns>
    IEnumerable<tblEmailProcessorResponseWhitelist> GetResponseWhiteList();

    /// <summary>
    ///     Get a list of all recipients in the always notify list.
    /// </summary>
    /// <returns>List of matching always notify list.</returns>
    IEnumerable<tblEmailProcessorAlwaysNotify> GetAlwaysNotifyList();

    /// <summary>
    ///     Tries to add an email alert recipient if the email address doesnt exist.
    /// </summary>
    /// <param name="emailAddress">The email address to be added to be added to the email alert list.</param>
    /// <returns>Returns a new ID if the recipient has been inserted, -1 if not.</returns>
    int AddRecipientToEmailAlerts(string emailAddress);

    /// <summary>
    ///     Tries to add an email alert recipient if the email address doesnt exist.
    /// </summary>
    /// <param name="emailAddress">The email address to be added to be added to the always notify list.</param>
    /// <returns>Returns a new ID if the recipient has been inserted, -1 if not.</returns>
    int AddRecipientToAlwaysNotify(string emailAddress);

    /// <summary>
    ///     Tries to add an email alert recipient if the email address doesnt exist.
    /// </summary>
    /// <param name="emailAddress">The email address to be added to be added to thew response white list.</param>
    /// <returns>Returns a new ID if the recipient has been inserted, -1 if not.</returns>
    int AddRecipientToResponseWhitelist(string emailAddress);

    /// <summary>
    ///     Deletes an email alert recipient from the list if they can be found.
    /// </summary>
    /// <param name="emailId">The ID to delete.</param>
    void DeleteRecipientFromResponseWhitelist(int emailId);

    /// <summary>
    ///     Deletes an email alert recipient from the list if they can be found.
    /// </summary>
    /// <param name="emailId">The ID to delete.</param>
    void DeleteRecipientFromEmailAlerts(int emailId);

    /// <summary>
    ///     Deletes an email alert recipient from the list if they can be found.
    /// </summary>
    /// <param name="emailId">The ID to delete.</param>
    void DeleteRecipientFromAlwaysNotify(int emailId);

    /// <summary>
    ///     Get list of email logs for a specific email.
    /// </summary>
    /// <param name="incomingEmailId">The email to check logs for.</param>
    /// <returns>List of log entries.</returns>
    Task<IEnumerable<EmailLog>> GetEmailLogsForSingleEmailAsync(int incomingEmailId);

    /// <summary>
    ///     Sets the reafiled flag on the email, so another email processor will pick it up again.
    /// </summary>
    /// <param name="id">The email to retry.</param>
    Task EmailRetryAsync(int id);
}
