/*
 * Upload states 0–4, matching ObjectImportStatus's first five members in name and value.
 */
namespace RENBEBEX.BOL.Domain.Enums.SampleTemplates;

public enum EQuoteStatus
{
    None = 0,
    Uploaded = 1,
    Applied = 2,
    PartiallyApplied = 3,
    Abandoned = 4
}
