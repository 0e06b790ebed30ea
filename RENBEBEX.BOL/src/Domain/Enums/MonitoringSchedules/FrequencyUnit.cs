namespace RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

/// <summary>
/// None is zero; this is a separate type from the FrequencyUnit enums for scheduled tasks and
/// thresholds.
/// </summary>
public enum FrequencyUnit
{
    None,
    Days,
    Weeks,
    Months,
    Years,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    Hours
}
