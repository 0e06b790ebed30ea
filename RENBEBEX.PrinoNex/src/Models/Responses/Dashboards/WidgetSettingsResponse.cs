/*
 * Carries a widget's settings; DatabaseId and DataWidgetId are nullable, unlike the ints in
 * WidgetResponse.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Dashboards
{
    public class WidgetSettingsResponse
    {
        /// <summary>
        /// Marked required, so every object initializer must set it or compilation fails.
        /// </summary>
        public required string Title { get; set; }
        public int? DatabaseId { get; set; }
        public object? Settings { get; set; }
        public int? DataWidgetId { get; set; }
        public bool IsSetup { get; set; }
    }
}
