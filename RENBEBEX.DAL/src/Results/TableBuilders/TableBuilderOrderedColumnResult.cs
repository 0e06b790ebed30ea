/*
 * Holds a column id with its position and two flags. Each flag defaults to false and Ordering
 * defaults to 0 when unset.
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.TableBuilders
{
    public class TableBuilderOrderedColumnResult
    {
        public int Id { get; set; }
        public int Ordering { get; set; }
        public bool IsPrimaryOrder { get; set; }
        public bool OrderDescending { get; set; }
    }
}
