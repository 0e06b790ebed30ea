/*
 * Maps a service status record: application name, a UTC start time and an optional end time, queue
 * length and two setting ids. With no Table attribute on the class, the table name comes from the
 * context's conventions or configuration.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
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
}
