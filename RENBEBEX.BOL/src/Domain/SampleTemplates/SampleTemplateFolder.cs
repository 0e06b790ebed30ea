namespace RENBEBEX.BOL.Domain.SampleTemplates
{
    using System;
    using global::System.Collections.Generic;

    /// <summary>
    /// A folder that lists templates as id/name pairs rather than full objects. The update fields
    /// are nullable for folders that were never edited.
    /// </summary>
    public class SampleTemplateFolder
    {
        /// <summary>
        /// 1 Gets/Sets the id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 2 Gets/Sets the name
        /// </summary>
        public string? Name { get; set; }

        /// <summary>
        /// 3 Gets the sampling templates
        /// </summary>
        public ICollection<KeyValuePair<int, string>> SampleTemplates { get; } = new List<KeyValuePair<int, string>>();

        /// <summary>
        /// 4 Gets/Set the update userId
        /// </summary>
        public int? UpdateUserId { get; set; }

        /// <summary>
        /// 5 Gets/Sets the updated date
        /// </summary>
        public DateTime? UpdateDate { get; set; }

        /// <summary>
        /// Nullable, unlike the required UpdateUsername on SampleTemplate.
        /// </summary>
        public string? UpdateUsername { get; set; }
    }
}
