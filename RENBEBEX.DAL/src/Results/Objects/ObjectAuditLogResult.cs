/*
 * Holds one audit log entry: the log id, the object type and id with their names, the entry type,
 * the log time, the updating user, a current status and two long counters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Objects
{
    #nullable disable
    public class ObjectAuditLogResult
    {
        /// <summary>
        /// RowNumber and LastRow are longs present on every record, alongside the entry data.
        /// </summary>
        public long RowNumber { get; set; }
        public int lObjectLogId { get; set; }
        public int lObjectTypeId { get; set; }
        public long lObjectId { get; set; }
        public int lObjectLogEntryTypeId { get; set; }
        public string sObjectType { get; set; }
        public string sObjectName { get; set; }
        public DateTime dtLog { get; set; }
        /// <summary>
        /// Only the update user id is nullable; every other number reads 0 when unset.
        /// </summary>
        public int? lUpdateUserId { get; set; }
        public string sEntryType { get; set; }
        public string sUpdateUserName { get; set; }
        public long LastRow { get; set; }
        public int lCurrentStatusId { get; set; }
    }
}
