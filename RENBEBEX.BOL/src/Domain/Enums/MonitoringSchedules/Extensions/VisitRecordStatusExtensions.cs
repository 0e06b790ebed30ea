using System;
using System.Linq;

namespace RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.Extensions;

/// <summary>
/// Reads the status text the visit procedures return ("Due/In Progress", "Field Results Overdue" ...) as a
/// VisitRecordStatus: the letters of the text name the member; text naming none gives Unknown.
/// </summary>
public static class VisitRecordStatusExtensions
{
    public static VisitRecordStatus ToVisitRecordStatus(this string statusName)
    {
        var name = new string((statusName ?? string.Empty).Where(char.IsLetter).ToArray());
        return Enum.TryParse(name, true, out VisitRecordStatus status) ? status : VisitRecordStatus.Unknown;
    }
}
