/*
 * Gives a column id with its ordering position, whether it is the primary order and its sort
 * direction.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.TableBuilders
{
    public class TableBuilderOrderedColumnResponse
    {
        public int Id { get; set; }
        public int Ordering { get; set; }
        public bool IsPrimaryOrder { get; set; }
        public bool OrderDescending { get; set; }
    }
}
