/*
 * A named value for a scheduled importer, with an Encrypted flag.
 */
using RENBEBEX.BOL.Extensions;

namespace RENBEBEX.BOL.Domain.Importers
{
    public class ScheduledImporterParameter
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public bool Encrypted { get; set; }
    }
}
