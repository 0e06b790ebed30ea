/*
 * Holds one optional flag, CommitDuplicates; as a nullable bool, null stays distinct from an
 * explicit false.
 */
using System.Runtime.Serialization;

namespace RENBEBEX.PrinoNex.Models.Requests.Importing
{
    [DataContract]
    public class AcceptBatchRequest
    {
        [DataMember(Name = "CommitDuplicates")]
        public bool? CommitDuplicates { get; set; }
    }
}
