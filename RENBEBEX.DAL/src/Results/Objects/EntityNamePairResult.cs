/*
 * Pairs a long Id with a long name and a short name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Objects
{
    #nullable disable
    public class EntityNamePairResult
    {
        public long Id { get; set; }
        /// <summary>
        /// Because both names are required, every object initializer must set them, even though
        /// nullable checks are off.
        /// </summary>
        public required string LongName { get; set; }
        public required string ShortName { get; set; }
    }
}
