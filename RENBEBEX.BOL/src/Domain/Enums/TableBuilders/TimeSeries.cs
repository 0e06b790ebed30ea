/*
 * Time buckets for a table, hourly to yearly, with None as 0.
 */
namespace RENBEBEX.BOL.Domain.Enums.TableBuilders;

public enum TimeSeries
{
    None = 0,
    Hourly = 1,
    Daily = 2,
    Weekly = 3,
    Monthly = 4,
    Yearly = 5
}
