/*
 * Input to LegacySourceRepository.SaveSource, which sends Id through an input-output parameter and
 * passes every other field, including Udf1 to Udf5, to the save procedure.
 */
namespace RENBEBEX.BOL.Domain.Sources
{
    public class Source
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public int? ContactId { get; set; }
        public string Comment { get; set; }
        public string Udf1 { get; set; }
        public string Udf2 { get; set; }
        public string Udf3 { get; set; }
        public string Udf4 { get; set; }
        public string Udf5 { get; set; }
        public bool? ShowInMPField { get; set; }
        public int UpdateUserId { get; set; }
    }
}
