/*
 * Data source family with long and short names, a comment, member data source ids, and an
 * UpdateSelections flag.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Source
{
    public class DataSourceFamilyRequest
    {
        public int Id { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        public string Comment { get; set; }
        public IEnumerable<int> DataSources { get; set; }
        public bool UpdateSelections { get; set; }
    }
}
