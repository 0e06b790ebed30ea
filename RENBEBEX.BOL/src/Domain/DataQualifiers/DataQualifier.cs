/*
 * Plain data holder for a named, described qualifier, with nullable audit fields for the last
 * updating user and time.
 */
namespace RENBEBEX.BOL.Domain.DataQualifiers
{
    public class DataQualifier
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public int? UpdateUserId { get; set; }

        public global::System.DateTime? UpdateDate { get; set; }

        public string UpdateUsername { get; set; }
    }
}
