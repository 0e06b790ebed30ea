/*
 * Pairs a read-only page of entities with a separate TotalRows count.
 */
namespace RENBEBEX.BOL.Domain
{
    public class PagedResult<TEntity>
    {
        public IReadOnlyList<TEntity> Page { get; set; }

        public long TotalRows { get; set; }

        public PagedResult() { }
    }
}
