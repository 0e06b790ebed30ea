/*
 * Gives validation context for one variable at one sample point: expected and physical minimum and
 * maximum, the last and next readings as number, date and text, the variable type and the decimal
 * places.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class usp_VisitRecord_Variables_Validation_Result
{
    /// <summary>
    /// The readings and limits are nullable doubles, so a missing value is null rather than zero.
    /// </summary>
    public double? dLastReading { get; set; }
    public double? dMaxExpected { get; set; }
    public double? dMinExpected { get; set; }
    public double? dNextReading { get; set; }
    public double? dPhysicalMax { get; set; }
    public double? dPhysicalMin { get; set; }
    public DateTime? dtLastReading { get; set; }
    public DateTime? dtNextReading { get; set; }
    public int iVariableType { get; set; }
    public int? lDecimalPlaces { get; set; }
    public int lSamplePointId { get; set; }
    public int lVariableID { get; set; }
    public string sLastReading { get; set; }
    public string sNextReading { get; set; }
}
