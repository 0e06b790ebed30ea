/*
 * Groups importer events by group; EventGroupId is a byte, so it spans 0 to 255, while Id is an
 * int.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Importing
{
    public class ImporterEventGroupResponse
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public IEnumerable<ImporterEventResponse> ImportEvents { get; set; }
    }

    public class ImporterEventResponse
    {
        public int Id { get; set; }

        public byte EventGroupId { get; set; }

        public string Name { get; set; }
    }
}
