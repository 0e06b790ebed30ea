using System;
using System.Globalization;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Interfaces.Services.MonitoringSchedules;

namespace RENBEBEX.BOL.Services.MonitoringSchedules
{
    /// <summary>
    /// The date of a sample's data on check-in: the sample's own date, else the visit's date (the
    /// actual visit date, else the planned one, as the check-in batch name takes it), at the time of
    /// day the sample's SampleTime gives in the visit's culture; without a readable SampleTime the
    /// date keeps its own time.
    /// </summary>
    public class EntryDateCalculation : IEntryDateCalculation
    {
        public DateTime CalculateDataEntryDateAndTime(Visit visit, VisitSample visitSample)
        {
            var date = visitSample.SampleDate ?? visit.ActualVisitDate ?? visit.PlannedDate!.Value;

            if (DateTime.TryParse(visitSample.SampleTime, new CultureInfo(visit.Culture), DateTimeStyles.NoCurrentDateDefault, out var sampleTime))
            {
                return date.Date + sampleTime.TimeOfDay;
            }

            return date;
        }
    }
}
