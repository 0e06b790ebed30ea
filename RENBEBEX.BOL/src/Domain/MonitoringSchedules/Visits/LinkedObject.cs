/*
 * Describes a linked file record: description, file name and display text, author, creation and
 * update details, category and status ids, embedded file and object ids, MD5 text, file size and
 * sample point name.
 */
using System;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules.Visits
{
    public class LinkedObject
    {
        /// <summary>
        /// Id is nullable, so a record can exist before it has a stored id.
        /// </summary>
        public int? Id { get; set; }

        public string Description { get; set; }

        public string FileName { get; set; }

        public double? DxTL { get; set; }

        public double? DyTL { get; set; }

        public double? Dz { get; set; }

        public double? DxBR { get; set; }

        public double? DyBR { get; set; }

        public string Author { get; set; }

        public DateTime? CreationDate { get; set; }

        public bool Deleted { get; set; }

        public DateTime? UpdateDate { get; set; }

        public int? UpdateUserId { get; set; }

        public string FileDisplay { get; set; }

        public int? CategoryId { get; set; }

        public int? StatusId { get; set; }

        public int? EmbeddedFileId { get; set; }

        /// <summary>
        /// ObjectId is a long, while the other ids are int.
        /// </summary>
        public long? ObjectId { get; set; }

        public string UpdateUser { get; set; }

        public string MD5 { get; set; }

        public double? FileSize { get; set; }

        public string SamplePointName { get; set; }
    }
}
