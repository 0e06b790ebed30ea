/*
 * Reports an importer save either as a count or as an error message, chosen by which constructor
 * is called.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Importers
{
    public class SaveImporterResponse
    {
        public SaveImporterResponse(int count)
        {
            Count = count;
            IsError = false;
        }

        /// <summary>
        /// Passing null picks this overload, since null cannot convert to int, giving IsError true
        /// with a null ErrorMessage.
        /// </summary>
        public SaveImporterResponse(string error)
        {
            ErrorMessage = error;
            IsError = true;
        }

        public int Count { get; set; }
        public string? ErrorMessage { get; set; }
        public bool IsError { get; set; }
    }
}
