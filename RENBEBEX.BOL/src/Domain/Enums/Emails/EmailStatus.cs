/*
 * Send states of an email: pending, retrying, succeeded or permanently failed.
 */
namespace RENBEBEX.BOL.Domain.Enums.Emails;

public enum EmailStatus
{
    Pending = 0,
    Retrying = 1,
    Success = 2,
    PermanentFailure = 3
}
