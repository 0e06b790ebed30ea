/*
 * A setting row holding an interval and a timeout in minutes, a maximum instance count and a
 * service status ID.
 */
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL
{
    public class tblApplicationIntervalSetting
    {
        [Key]
        public int lApplicationIntervalSettingId { get; set; }
        public int IntervalInMinutes { get; set; }
        public int TimeoutInMinutes { get; set; }
        public int lMaxInstances { get; set; }
        public int lApplicationServiceStatusId { get; set; }
    }
}
