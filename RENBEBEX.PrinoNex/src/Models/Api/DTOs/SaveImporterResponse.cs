/*
 * Outcome holding either a Count or an ErrorMessage; IsError records which constructor built it,
 * and the other field keeps its default of 0 or null.
 */
namespace RENBEBEX.PrinoNex.Models.Api.DTOs
{
    public class SaveImporterResponse
    {
        public SaveImporterResponse(int count)
        {
            Count = count;
            IsError = false;
        }

        public SaveImporterResponse(string error)
        {
            ErrorMessage = error;
            IsError = true;
        }

        public int Count { get; set; }
        public string ErrorMessage { get; set; }
        public bool IsError { get; set; }
    }
}
