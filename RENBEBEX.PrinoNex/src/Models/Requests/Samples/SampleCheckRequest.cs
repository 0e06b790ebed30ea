/*
 * Data contract carrying a single nullable Name, serialized as "Name".
 */
using System.Runtime.Serialization;

namespace RENBEBEX.PrinoNex.Models.Requests.Samples
{
    [DataContract]
    public class SampleCheckRequest
    {
        [DataMember(Name = "Name")]
        public string? Name { get; set; }
    }
}
