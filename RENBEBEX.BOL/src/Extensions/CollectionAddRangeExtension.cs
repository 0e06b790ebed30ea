/*
 * AddRange helpers that append each item in source order and do nothing when the source is null.
 */
namespace RENBEBEX.BOL.Extensions
{
    public static class CollectionAddRangeExtension
    {
        public static void AddRange<TItem>(this ICollection<TItem> me, IEnumerable<TItem> itemsToAdd)
        {
            if(itemsToAdd != null)
            {
                foreach (var item in itemsToAdd)
                {
                    me.Add(item);
                }
            }
        }

        /// <summary>
        /// Behaves the same for lists. When a type implements IList, this overload wins because it
        /// is the more specific one.
        /// </summary>
        public static void AddRange<TItem>(this IList<TItem> me, IEnumerable<TItem> itemsToAdd)
        {
            if (itemsToAdd != null)
            {
                foreach (var item in itemsToAdd)
                {
                    me.Add(item);
                }
            }
        }
    }
}
