/*
 * Holds a single bool Value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Objects
{
    #nullable disable
    public class BooleanResult
    {
        public bool Value { get; set; }
    }
}
