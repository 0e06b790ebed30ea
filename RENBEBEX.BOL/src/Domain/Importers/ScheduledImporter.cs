/*
 * The schedule for one importer: a GetDataFrom date, the next check time, and a frequency count
 * with its unit.
 */
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;
using RENBEBEX.BOL.Extensions;
using System;

namespace RENBEBEX.BOL.Domain.Importers
{
    public class ScheduledImporter
    {
        public int Id { get; set; }
        public int ImporterId { get; set; }
        public DateTime GetDataFrom { get; set; }
        public DateTime NextCheckOn { get; set; }
        public int Frequency { get; set; }
        public FrequencyUnit FrequencyUnit { get; set; }
    }
}
