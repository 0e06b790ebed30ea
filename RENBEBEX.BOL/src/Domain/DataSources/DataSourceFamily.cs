/*
 * Data holder for a family of sources with long and short names. Member source ids live in a
 * get-only list created empty, and Updated is a non-nullable timestamp.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.BOL.Domain.DataSources
{
    public class DataSourceFamily
    {
        public int Id { get; set; }

        public string LongName { get; set; }

        public string ShortName { get; set; }

        public ICollection<int> DataSources { get; } = new List<int>();

        public string Comment { get; set; }

        public int UpdateUserId { get; set; }

        public DateTime Updated { get; set; }

        public string UpdateUsername { get; set; }

        public StatusState Status { get; set; }
    }
}
