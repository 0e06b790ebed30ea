/*
 * Entity row with an interval and a timeout, both in minutes, plus an instance cap and a service
 * status id.
 */
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Entities.Options;

public class tblApplicationIntervalSetting
{
    [Key] public int lApplicationIntervalSettingId { get; set; }
    public int IntervalInMinutes { get; set; }
    public int TimeoutInMinutes { get; set; }
    public int lMaxInstances { get; set; }
    public int lApplicationServiceStatusId { get; set; }
}
