using RENBEBEX.BOL.Domain.Enums.System;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Samples
{
    /// <summary>
    /// Sample create or update request. Dates and ids are nullable, so unset values stay null
    /// rather than defaulting to the minimum date or zero. Barcodes and user-defined values pair an
    /// int id with text. IsDeleted marks the sample as removed within the same request.
    /// </summary>
    public class SampleRequest
    {
        /// <summary>
        /// Gets the sample id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets the sample barcodes.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> Barcodes { get; set; }

        /// <summary>
        /// Gets the sample references associated with the sample.
        /// </summary>
        public string SampleReference { get; set; }

        /// <summary>
        /// Gets the date the sample was taken.
        /// </summary>
        public DateTime? SampleTakenOn { get; set; }

        /// <summary>
        /// Gets the comment for the sample.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Gets the date the sample was analysed on.
        /// </summary>
        public DateTime? AnalysedOn { get; set; }

        /// <summary>
        /// Gets the id of the source for the sample.
        /// </summary>
        public int? DataSourceId { get; set; }

        /// <summary>
        /// Gets the sample point id where the sample was taken.
        /// </summary>
        public int? SamplePointId { get; set; }

        /// <summary>
        /// Gets the internal comment for the sample.
        /// </summary>
        public string InternalComment { get; set; }

        /// <summary>
        /// Gets the Id of the sample type of the sample.
        /// </summary>
        public int? SampleTypeId { get; set; }

        /// <summary>
        /// Gets the date the sample was received.
        /// </summary>
        public DateTime? SampleReceivedOn { get; set; }

        /// <summary>
        /// Gets a value indicating whether the sample has been reported.
        /// </summary>
        public bool HasBeenReported { get; set; }

        /// <summary>
        /// Gets the user defined field values for the sample.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; set; }

        /// <summary>
        /// Gets a value indicating whether the sample is deleted or not.
        /// </summary>
        public bool IsDeleted { get; set; }
    }
}
