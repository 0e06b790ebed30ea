/*
 * A named set of variable ids tied to one sample type, with status, a comment, audit fields and
 * user-defined values.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.BOL.Domain.VariableSuites
{
    public class VariableSuite
    {
        public int Id { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        public int UpdateUserId { get; set; }
        public string UpdateUserName { get; set; }
        public DateTime UpdateDate { get; set; }
        public string Comment { get; set; }
        public StatusState Status { get; set; }
        public int SampleTypeId { get; set; }
        /// <summary>
        /// The collections are get-only and filled in place. The capacity of 5 is an initial size,
        /// not a limit.
        /// </summary>
        public ICollection<int> VariableIds { get; } = new List<int>();
        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);
    }
}
