namespace RENBEBEX.PrinoNex.Models.Api.Response.Selections
{
    public class SelectionResultCodeResponse
    {
        public bool Success { get; set; }
        /// <summary>
        /// This is meaningful only when Success is false.
        /// </summary>
        public string ErrorCode { get; set; }
        public int SelectionId { get; set; }
    }
}
