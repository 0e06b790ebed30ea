/*
 * One search hit: the item's ID, its object type and its display text.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.ClientData.Search
{
    public class SearchResult
    {
        public int Id { get; set; }
        public ObjectType ItemType { get; set; }
        public string Text { get; set; }
    }
}
