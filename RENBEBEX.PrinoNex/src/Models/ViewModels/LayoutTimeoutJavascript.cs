
/*
 * Session timeout, reminder time and message for the layout's timeout script.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels
{
    public class LayoutTimeoutJavascript
    {
        public int lTimeout { get; set; }
        public int lReminder { get; set; }
        public string sMessage { get; set; }
    }
}
