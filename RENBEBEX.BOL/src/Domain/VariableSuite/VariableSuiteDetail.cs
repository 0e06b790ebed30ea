/*
 * Fuller variable suite record with comment, deleted flag, audit user id and name, and nullable
 * status and sample type ids.
 */
using System;

namespace RENBEBEX.BOL.Domain.VariableSuite
{
    public class VariableSuiteDetail
    {
        public int Id { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        public int? UpdateUserId { get; set; }
        public string UpdateUser { get; set; }
        public DateTime? Updated { get; set; }
        public string Comment { get; set; }
        public bool Deleted { get; set; }
        public int? StatusId { get; set; }
        public int? SampleTypeId { get; set; }
    }
}
