namespace RENBEBEX.PrinoNex.Models.Responses.SampleTemplates
{
    /// <summary>
    /// One dated cost of a sample template; the same members as SampleTemplateCostHistorySaveRequest (SampleTemplateProfile).
    /// </summary>
    public class SampleTemplateCostHistoryResponse
    {
        public int Id { get; set; }

        public DateTime Date { get; set; }

        public double Cost { get; set; }
    }
}
