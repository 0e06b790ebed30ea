/*
 * Records one run of a named service application: a start time and an optional end time as
 * DateTimeOffset, a queued work length, and ids for a status description and an interval setting.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Entities.ServiceApplications;

public class tblServiceStatu
{
    [Key]
    public int lServiceStatusId { get; set; }
    [StringLength(40)]
    public string ApplicationName { get; set; }
    public DateTimeOffset StartTimeInUTC { get; set; }
    public DateTimeOffset? EndTimeInUTC { get; set; }
    public int QueuedWorkLength { get; set; }

    public int lServiceStatusDescriptionId { get; set; }
    public int lApplicationIntervalSettingId { get; set; }

}
