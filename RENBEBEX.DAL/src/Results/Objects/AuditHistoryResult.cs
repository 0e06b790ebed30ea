/*
 * Holds one audit history entry: the new and previous values as strings, the field name, when and
 * by whom it was updated, an audit type, and typed value slots.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Objects
{
    #nullable disable
    public class AuditHistoryResult
    {
        public string NewValue { get; set; }
        public string PreviousValue { get; set; }
        public string Field { get; set; }
        public DateTime? UpdateDate { get; set; }
        /// <summary>
        /// HistoryId is a long, while the user id and the object ids are ints.
        /// </summary>
        public long HistoryId { get; set; }
        public int UpdateUserId { get; set; }
        public string UpdateUserName { get; set; }
        public int? AuditType { get; set; }
        public int? lObjectId { get; set; }
        public int? lObjectTypeId { get; set; }
        /// <summary>
        /// lValue, dtValue and sValue are separate typed slots; each one is nullable or a reference
        /// type, so any of them may be empty.
        /// </summary>
        public int? lValue { get; set; }
        public DateTime? dtValue { get; set; }
        public string sValue { get; set; }
        public string sKey { get; set; } 
    }
}
