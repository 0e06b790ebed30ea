/*
 * Summary functions 0–12: most recent, minimum, maximum, average, sum, and percentiles from the
 * 50th to the 99th.
 */
namespace RENBEBEX.BOL.Domain.Enums.TableBuilders;

public enum SummaryType
{
    None = 0,
    MostRecent = 1,
    Minimum = 2,
    Maximum = 3,
    Average = 4,
    Sum = 5,
    Mean3sd = 6,
    Mean4sd = 7,
    Percentile50th = 8,
    Percentile75th = 9,
    Percentile90th = 10,
    Percentile95th = 11,
    Percentile99th = 12
}
