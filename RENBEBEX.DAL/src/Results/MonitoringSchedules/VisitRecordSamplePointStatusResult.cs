/*
 * Describes one sample at a sample point within a visit record: its status and id, whether it was
 * taken, the nullable contact and assignment date, container code, sample type, site name, sample
 * reference, lOrder and comment.
 */
using RENBEBEX.DAL.Interfaces;
using System;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class VisitRecordSamplePointStatusResult
{
    public int lVisitRecordId { get; set; }
    public int lSamplePointId { get; set; }
    public int lSampleStatus { get; set; }
    public int lSampleId { get; set; }
    public bool bSampleTaken { get; set; }
    public int? lContactId { get; set; }
    public DateTime? dtAssigned { get; set; }
    public string? sContainerCode { get; set; }
    public int lSampleTypeId { get; set; }
    public string? sSiteLongName { get; set; }
    public string? sSampleRef { get; set; }
    public int lOrder { get; set; }
    public string? sComment { get; set; }
}
