using RENBEBEX.BOL.Domain.Enums.Objects;
using System;

namespace RENBEBEX.BOL.Domain.Reporting
{
    using global::System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Holds only a hash of the token, so the raw token cannot be read back from this object.
    /// IsDeleted marks removal without dropping the record.
    /// </summary>
    public class ReportToken
    {
        /// <summary>
        /// 1. Gets or sets the Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 2. Gets/Sets the token hash
        /// </summary>
        public string TokenHash { get => field; set => field = value; } = string.Empty;

        /// <summary>
        /// 3. Gets/Sets the created date
        /// </summary>
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// 4. Gets or sets the update username
        /// </summary>
        public string? UpdateUserName { get; set; }

        /// <summary>
        /// 5. Gets or sets updated date
        /// </summary>
        public DateTime UpdatedDate { get; set; }

        /// <summary>
        /// 6. Gets/Sets the status
        /// </summary>
        public Status Status { get; set; }

        /// <summary>
        /// 7. Gets/Sets is deleted
        /// </summary>
        public bool IsDeleted { get; set; }
    }
}
