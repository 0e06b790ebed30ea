/*
 * Email processor log messages. The first sixteen members take implicit values 0–15; all the rest
 * are aliases set to those members, so several names share one number.
 */
namespace RENBEBEX.BOL.Domain.Enums.Emails;

public enum LogMessage
{
    Unknown,
    CouldNotSaveInRequestedLocationNoPermission,
    CouldNotSaveInRequestedLocationNotFound,
    EmailFailedToMatchAnyRule,
    EmailMatchedRule,
    EmailProcessingHasStarted,
    EmailWasReceived,
    EmailWasNotReceived,
    FailedToConnectToMailServer,
    AdminEmailWasSent,
    ErrorSendingAdminEmail,
    DatabaseDoesNotExist,
    AutoImportFolderDoesNotExistInDatabase,
    UnknownErrorOccurred,
    AttachmentSavedToImporter,
    StartingEmailProcessor,

    // The names the service (RENBEBEX.MPService) logs under; each is the stored message above with the
    // same meaning, so no new number is taken.
    NotAuthorized = CouldNotSaveInRequestedLocationNoPermission,
    FileNotFound = CouldNotSaveInRequestedLocationNotFound,
    NoMatches = EmailFailedToMatchAnyRule,
    MatchedRule = EmailMatchedRule,
    DownloadEmail = EmailProcessingHasStarted,
    EmailSaved = EmailWasReceived,
    ErrorDownloading = EmailWasNotReceived,
    /// <summary>
    /// FailedToSaveEmail and ErrorDownloading both equal EmailWasNotReceived, so once stored as a
    /// number nothing tells which alias was meant.
    /// </summary>
    FailedToSaveEmail = EmailWasNotReceived,
    ErrorConnecting = FailedToConnectToMailServer,
    ErrorConnectingToEmailClient = FailedToConnectToMailServer,
    ErrorEmail = AdminEmailWasSent,
    ErrorSendingEmail = ErrorSendingAdminEmail,
    MissingDatabases = DatabaseDoesNotExist,
    MissingImporter = AutoImportFolderDoesNotExistInDatabase,
    UnknownError = UnknownErrorOccurred,
    /// <summary>
    /// Error, Exception and UnknownError all equal UnknownErrorOccurred; a switch can list only one
    /// of these four, since duplicate case values do not compile.
    /// </summary>
    Error = UnknownErrorOccurred,
    Exception = UnknownErrorOccurred,
    SavedFile = AttachmentSavedToImporter,
    /// <summary>
    /// A member added after this one without a value takes 16, one past this alias; placed after
    /// any other alias it would repeat an existing number.
    /// </summary>
    DownloadingEmail = StartingEmailProcessor
}
