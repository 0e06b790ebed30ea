/*
 * Pairs one group id with one source id, each bound by a [Column] attribute to a column of the
 * same name.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace RENBEBEX.DAL.SprocResults.DataSources
{
    public class DataSourceFamilyDataSourcesForUserWithStatus
    {
        [Column("lGroupId")]
        public int lGroupId { get; set; }
        [Column("lSourceId")]
        public int lSourceId { get; set; }
    }
}
