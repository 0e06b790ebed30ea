/*
 * Value type reporting a widget error flag, message and optional icon; its default has Error
 * false.
 */
namespace RENBEBEX.BOL.ClientData.Dashboard
{
    public struct WidgetError
    {
        public bool Error { get; set; }
        public string ErrorMessage { get; set; }
        public bool IsIconText { get; set; }
        public string MessageImagePath { get; set; }
    }
}
