/*
 * Named preservative record with nullable audit fields. Name starts as an empty string rather than
 * null.
 */
namespace RENBEBEX.BOL.Domain.SampleTemplates
{
    public class Preservative
    {
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public int? UpdateUserId { get; set; }

        public global::System.DateTime? UpdateDate { get; set; }

        public string UpdateUsername { get; set; }
    }
}
