namespace RENBEBEX.BOL.Domain.Enums.Security;

/// <summary>
/// Pending is zero, so a default status is pending, not Success.
/// </summary>
public enum ActivationStatus
{
    Pending,
    InvalidCode, //activation was contacted and the key passed in was not detected
    MachineNameDoesNotMatch, //machine name does not match that in the activation database
    CodeExpired, //the code has expired
    CompanyCodeDoesNotMatch, // company code does not match that in the activation database
    /// <summary>
    /// Success sits in the middle, so a value above or below it does not show success or failure.
    /// </summary>
    Success, //code activated
    UnknownError, //unknown error occured within the activation service
    ConnectionFailed, //could not connect to internet
    NoFreeActivations, //all available activations have been used up
    CompanyCodeMissing, //activation is not for this user
    /// <summary>
    /// Values are implicit from zero, so append new statuses after InvalidFeatureCode to keep
    /// stored values.
    /// </summary>
    InvalidFeatureCode, //One or more package codes are not valid for this user
    // The names the web application's CompanyCodeActivationManager uses for the same statuses.
    Activated = Success,
    InvalidCompanyCode = InvalidCode,
    ActivationLimitExceeded = NoFreeActivations,
    NoInternet = ConnectionFailed,
    MissingCompanyCode = CompanyCodeMissing,
    // Two more the web app's activation pages (005 ActivationApiController, FirstUserController) name beside the company code
    // mismatch; the activation service is not known to return them. Numbered after the ones above.
    AlreadyActivated = 11,
    CompanyAndLevelCodesMismatched = 12
}
