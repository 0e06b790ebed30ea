using RENBEBEX.BOL.Domain.Enums.SampleTemplates;

namespace RENBEBEX.PrinoNex.Models.Responses.SampleTemplates
{
    /// <summary>
    /// Imported quote as shown in a list, holding status, dates and the values it read.
    /// </summary>
    public class EQuoteListItemResponse
    {
        //
        // Properties relating to the validity of the import.
        //

        /// <summary>
        /// ID.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Status.
        /// </summary>
        public EQuoteStatus ImportStatus { get; set; }

        /// <summary>
        /// Filename.
        /// </summary>
        public string Filename { get; set; } = string.Empty;

        //
        // Dates.
        //

        /// <summary>
        /// Upload date.
        /// </summary>
        public DateTime UploadedOn { get; set; }

        /// <summary>
        /// Applied date.
        /// </summary>
        public DateTime? AppliedOn { get; set; }

        /// <summary>
        /// Update user ID.
        /// </summary>
        public int UpdateUserId { get; set; }

        /// <summary>
        /// Update date.
        /// </summary>
        public DateTime UpdatedOn { get; set; }

        //
        // Import data.
        //

        /// <summary>
        /// Sample template. If NULL, then detailed warnings must exist.
        /// </summary>
        public string? Code { get; set; }

        /// <summary>
        /// Quote number.
        /// </summary>
        public string? Number { get; set; }

        /// <summary>
        /// Project.
        /// </summary>
        public string? Project { get; set; }

        /// <summary>
        /// Update username.
        /// </summary>
        public string UpdateUser { get; set; } = string.Empty;
    }
}
