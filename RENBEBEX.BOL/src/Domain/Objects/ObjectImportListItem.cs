/*
 * Describes one object import: file id and name, import id, object type, upload, apply and update
 * times, the updating user and the import status.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using System;

namespace RENBEBEX.BOL.Domain.Objects
{
    public class ObjectImportListItem
    {
        public int FileId { get; set; }

        /// <summary>
        /// FileName and UpdateUser start as empty strings, so they are non-null on a new instance.
        /// </summary>
        public string FileName { get; set; } = string.Empty;

        public int Id { get; set; }

        public ObjectType ObjectType { get; set; }

        public DateTime UploadedOn { get; set; }

        /// <summary>
        /// AppliedOn is nullable, unlike UploadedOn and UpdatedOn.
        /// </summary>
        public DateTime? AppliedOn { get; set; }

        public int UpdateUserID { get; set; }

        public string UpdateUser { get; set; } = string.Empty;

        public DateTime UpdatedOn { get; set; }

        public ObjectImportStatus ImportStatus { get; set; }
    }
}
