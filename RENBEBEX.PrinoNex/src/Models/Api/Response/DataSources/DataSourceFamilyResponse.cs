/*
 * A family of data sources with its long and short names, a comment and a status, together with
 * the ids of its member sources.
 */
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.DataSources
{
    public class DataSourceFamilyResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        public string Comment { get; set; }
        public StatusState Status { get; set; }
        /// <summary>
        /// DataSources holds ints and starts as an empty list with no setter, so members are added
        /// to it and the list is never replaced.
        /// </summary>
        public ICollection<int> DataSources { get; } = new List<int>();
    }
}
