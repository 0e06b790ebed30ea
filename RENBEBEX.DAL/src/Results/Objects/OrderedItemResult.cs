/*
 * Pairs an int Id with an int Ordering value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Objects
{
    #nullable disable
    public class OrderedItemResult
    {
        public int Id { get; set; }
        public int Ordering { get; set; }
    }
}
