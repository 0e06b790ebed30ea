/*
 * Importer events and their groups, linked both ways: each event holds its group id, its group
 * object and its email alerts, and each group lists its events. Group ids are bytes.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Importers
{
    public class ImporterEvent
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public byte EventGroupId { get; set; }
        public ImporterEventGroup Group { get; set; }
        public IEnumerable<Emails.EmailAlert> EmailAlerts { get; set; }
    }

    public class ImporterEventGroup
    {
        public byte Id { get; set; }
        public string Name { get; set; }
        public IEnumerable<ImporterEvent> ImportEvents { get; set; }
    }
}
