namespace RENBEBEX.BOL.Domain.Enums.Emails;

/// <summary>
/// Implicit values from zero make the order part of any stored log; append new messages at the end
/// only.
/// </summary>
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
    StartingEmailProcessor
}
