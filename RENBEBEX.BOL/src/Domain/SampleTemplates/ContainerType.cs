/*
 * Data holder for a container type: name, label, volume kept as text, and nullable audit fields
 * for the last update.
 */
namespace RENBEBEX.BOL.Domain.SampleTemplates
{
    public class ContainerType
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Label { get; set; }

        public string Volume { get; set; }

        public int? UpdateUserId { get; set; }

        public global::System.DateTime? UpdateDate { get; set; }

        public string UpdateUsername { get; set; }
    }
}
