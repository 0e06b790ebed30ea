/*
 * Shapes a page of sampled date rows. The table takes rows, page count and last row in its
 * constructor and keeps them behind private setters. Each row holds an id, count, file name,
 * status id and import date.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Importing
{
    public class SampleDateTableResponse
    {
        public SampleDateTableResponse(ICollection<SampledDateResponse> data, long lastPage, long lastRow)
        {
            Last_page = lastPage;
            Data = data;
            LastRow = lastRow;
        }

        public long Last_page { get; private set; }

        public long LastRow { get; private set; }

        public ICollection<SampledDateResponse> Data { get; private set; }
    }

    public class SampledDateResponse
    {
        public int Id { get; set; }
        public long Count { get; set; }
        public string FileName { get; set; }
        public int StatusId { get; set; }
        public DateTime ImportDate { get; set; }
    }
}
