/*
 * Slimmer holder with only id, name and description, and no audit fields.
 */
namespace RENBEBEX.BOL.Domain.DataQualifiers
{
    public class FilteredDataQualifier
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
