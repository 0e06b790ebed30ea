/*
 * Gives a sample type id and its name; unlike in VisitRecordSampleTypeResult, the special rule id
 * here is nullable.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class usp_VisitRecord_ListSampleType_Result
{
    public int lSampleTypeID { get; set; }
    public string sSampleType { get; set; }
    public int? lsampletypespecialruleid { get; set; }
}
