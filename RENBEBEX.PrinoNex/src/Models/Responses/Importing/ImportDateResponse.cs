/*
 * Shapes a page of import date rows. ImportDateResponse is one row with a file name, status id,
 * import date and count. ImportDateTableResponse takes the rows, page count and last row in its
 * constructor and keeps them read-only outside the class.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Importing
{
    public class ImportDateResponse
    {
        public int Id { get; set; }
        public string FileName { get; set; }
        public int StatusId { get; set; }
        public DateTime ImportDate { get; set; }
        public long Count { get; set; }
    }

    public class ImportDateTableResponse
    {
        public ImportDateTableResponse(ICollection<ImportDateResponse> data, long lastPage, long lastRow)
        {
            Last_page = lastPage;
            Data = data;
            LastRow = lastRow;
        }

        public long Last_page { get; private set; }

        public ICollection<ImportDateResponse> Data { get; private set; }

        public long LastRow { get; private set; }
    }
}
