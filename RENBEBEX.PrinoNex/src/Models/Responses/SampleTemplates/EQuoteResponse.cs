using RENBEBEX.BOL.Domain.Enums.SampleTemplates;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.SampleTemplates
{
    /// <summary>
    /// Full import detail, adding the final log, data source and update information to the list
    /// fields.
    /// </summary>
    public class EQuoteResponse : EQuoteListItemResponse
    {
        // Properties
        /// <summary>
        /// Final log sheet name.
        /// </summary>
        public string? FinalLog { get; set; }

        /// <summary>
        /// Data source ID.
        /// </summary>
        public int? DataSourceId { get; set; } = null;

        //
        // Descriptive properties.
        //

        /// <summary>
        /// Update information.
        /// </summary>
        public UpdateInformationResponse? UpdateInfo { get; set; }
    }
}
