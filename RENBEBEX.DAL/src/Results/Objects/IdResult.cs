/*
 * Holds a single int Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Objects
{
    #nullable disable
    public class IdResult
    {
        public int Id { get; set; }
    }
}
