/*
 * Records one calculation log entry: when it was added, the file, calculation and user names as
 * single strings, an optional sample date range and current and original counts.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

public class CalculationLogResponse
{
   public int     Id                                     { get; set; }
   /// <summary>
   /// A plain DateTime, so it reads DateTime.MinValue if never set.
   /// </summary>
   public DateTime Added                                 { get; set; }
   public string  FileName                               { get; set; } = string.Empty;
   public string  CalcNames                              { get; set; } = string.Empty;
   public DateTime? SampleDateStart                      { get; set; }
   public DateTime? SampleDateEnd                        { get; set; }
   public string  UserNames                              { get; set; } = string.Empty;
   public int     CurrentCount                           { get; set; }
   public int     OriginalCount                          { get; set; }
}
