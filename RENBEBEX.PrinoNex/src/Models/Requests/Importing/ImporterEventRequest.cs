/*
 * Data contract for an importer event's Id and Name plus an EventGroupId.
 */
using System.Runtime.Serialization;

namespace RENBEBEX.PrinoNex.Models.Requests.Importing
{
    [DataContract]
    public class ImporterEventRequest
    {
        [DataMember(Name = "Id")]
        public int Id { get; set; }

        [DataMember(Name = "Name")]
        public string? Name { get; set; }

        /// <summary>
        /// EventGroupId is a byte, so only values 0 to 255 fit.
        /// </summary>
        [DataMember(Name = "EventGroupId")]
        public byte EventGroupId { get; set; }
    }
}
