namespace RENBEBEX.BOL.Domain.Graphing
{
    using RENBEBEX.BOL.Domain.Charting;

    /// <summary>
    /// Ties a widget URL and object to chart settings. Setting must be assigned before use.
    /// </summary>
    public class GraphWidgetConfiguration
    {
        /// <summary>
        /// 1 Gets or sets the URL
        /// </summary>
        public string Url { get => field;set => field = value; } = string.Empty;

        /// <summary>
        /// 2 Gets or sets the objectId
        /// </summary>
        public int ObjectId { get; set; }

        /// <summary>
        /// Starts as null!, so it has to be set before the widget is rendered.
        /// </summary>
        public ChartSettings Setting { get; set; } = null!;
    }
}
