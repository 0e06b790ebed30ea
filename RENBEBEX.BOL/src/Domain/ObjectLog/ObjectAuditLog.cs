using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.ObjectLog
{
    /// <summary>
    /// One audit history entry for an object.
    /// </summary>
    public class ObjectAuditLog
    {
        /// <summary>
        /// Id of the audited object history record
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Type of the object affected
        /// </summary>
        public ObjectType ObjectType { get; set; }

        /// <summary>
        /// Type of the log entry
        /// </summary>
        public LogEntryType LogEntryType { get; set; }

        /// <summary>
        /// In case the object is a BOL generated type and does not need to be mapped to a specific physical managed table
        /// this is just a name for the item
        /// </summary>
        public string? ObjectTypeName { get; set; }

        /// <summary>
        /// Id of the audited object
        /// </summary>
        public long ObjectId { get; set; }

        /// <summary>
        /// This is only applicable if the object id refers to an underlying sample point
        /// and we need to show and have the possibility to navigate to the sample point in
        /// question
        /// </summary>
        public string? ObjectName { get; set; }

        /// <summary>
        /// Date in which the update occurred
        /// </summary>
        public DateTime LogDate { get; set; }

        /// <summary>
        /// Last user who changed this audited object
        /// </summary>
        public int? UpdateUserId { get; set; }

        /// <summary>
        /// Last user who changed the audited object
        /// </summary>
        public string? UpdateUserName { get; set; }

        /// <summary>
        /// Status of the object. Used in the UI to show us the filter value and not allow us to double filter an already deleted
        /// object
        /// </summary>
        public Status CurrentStatus { get; set; }

        /// <summary>
        /// Determines if the user has access to the audited object
        /// (e.g. some audit entries may have been made by the user
        /// no longer having access to the object in question)
        /// </summary>
        public bool CanBeAccessed { get; set; }
    }
}
