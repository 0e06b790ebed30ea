/*
 * Pairs a numeric id with an optional name for an existing area.
 */
namespace RENBEBEX.BOL.Domain.Mapping
{
    public class ExistingArea
    {
        public int Id { get; set; }

        public string? Name { get; set; }
    }
}
