/*
 * Declares calculation of the data entry date and time for a sample taken during a visit.
 */
using System;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;

namespace RENBEBEX.BOL.Interfaces.Services.MonitoringSchedules;

public interface IEntryDateCalculation
{
    DateTime CalculateDataEntryDateAndTime(Visit visit, VisitSample visitSample);
}
