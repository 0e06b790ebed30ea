/*
 * Pairs an item id with its ordering position.
 */
namespace RENBEBEX.BOL.Domain.Selections
{
    public class OrderedItem
    {
        public int Id { get; set; }

        public int Ordering { get; set; }
    }
}
