/*
 * Records a log entry with file name, time added, calculation and user names, sample date range,
 * and current, original and total row counts; its strings start empty.
 */
using System;

namespace RENBEBEX.BOL.Domain.Calculations;

public class CalculationLog
{
    public int Id { get; set; }
    public string FileName { get; set; } = string.Empty;
    public DateTime Added { get; set; }
    public string CalcNames { get; set; } = string.Empty;
    public string UserNames { get; set; } = string.Empty;
    public DateTime? SampleDateStart { get; set; }
    public DateTime? SampleDateEnd { get; set; }
    public int CurrentCount { get; set; }
    public int OriginalCount { get; set; }
    public int TotalRows { get; set; }
}
