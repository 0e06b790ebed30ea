/*
 * What a non-numeric input yields: a replacement, the input copied, or no result.
 */
namespace RENBEBEX.BOL.Domain.Enums.Calculations;

public enum NonNumericBehaviour
{
    Replace,
    CopyInput,
    NoResult
}
