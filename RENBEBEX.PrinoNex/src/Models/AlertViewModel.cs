namespace RENBEBEX.PrinoNex.Models
{
    /// <summary>
    /// No constructor, so sMessage starts null and MPFrameMode starts false.
    /// </summary>
    public class AlertViewModel
    {
        public string sMessage { get; set; }

        public bool MPFrameMode { get; set; }
    }
}
