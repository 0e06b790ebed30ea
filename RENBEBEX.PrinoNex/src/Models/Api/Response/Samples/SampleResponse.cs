/*
 * One sample with its reference, comments, optional dates, optional links to a data source, site,
 * sample point and sample type, and reported and deleted flags, layered on StandardEntityResponse.
 */
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Samples
{
    public class SampleResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        public string SampleReference { get; set; }
        public DateTime? SampleTakenOn { get; set; }
        public string Comment { get; set; }
        public DateTime? AnalysedOn { get; set; }
        public int? DataSourceId { get; set; }
        public int? SiteId { get; set; }
        public int? SamplePointId { get; set; }
        public string InternalComment { get; set; }
        public int? SampleTypeId { get; set; }
        public DateTime? SampleReceivedOn { get; set; }
        public bool HasBeenReported { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Barcodes and UserDefinedValues are get-only lists of int-to-string pairs that start
        /// empty and are filled via Add.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> Barcodes { get; } 
            = new List<KeyValuePair<int, string>>();
        /// <summary>
        /// The 5 is only an initial capacity, not a limit: a sixth Add grows the list instead of
        /// failing.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } 
            = new List<KeyValuePair<int, string>>(5);
    }
}
