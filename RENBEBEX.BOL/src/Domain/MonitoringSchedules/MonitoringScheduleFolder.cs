/*
 * A named folder holding a get-only list of schedule summaries, with an optional last-update user
 * id, date and username.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class MonitoringScheduleFolder
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public ICollection<MonitoringScheduleFolderItem> MonitoringSchedules { get; } = [];

        public int? UpdateUserId { get; set; }

        public DateTime? UpdateDate { get; set; }

        public string UpdateUsername { get; set; }
    }
}
