/*
 * A struct, so a default instance has Error false and a null message and image path.
 */
namespace RENBEBEX.BOL.ClientData.Dashboards
{
    public struct WidgetError
    {
        public bool Error { get; set; }
        public string ErrorMessage { get; set; }
        public bool IsIconText { get; set; }
        public string MessageImagePath { get; set; }
    }
}
