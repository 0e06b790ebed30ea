/*
 * Holds one favourite's database and selection names and ids, plus display values: colour,
 * description, icon and a width kept as a string.
 */
namespace RENBEBEX.BOL.Domain.Favourite
{
    public class Favourite
    {
        public string DatabaseName { get; set; }
        public string SelectionDisplayName { get; set; }
        public int DatabaseId { get; set; }
        public int SelectionId { get; set; }
        public string BackgroundColor { get; set; }
        public string Description { get; set; }
        public string Icon { get; set; }
        public string Width { get; set; }
    }
}
