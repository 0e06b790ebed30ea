/*
 * Setup values for a Schedule 6 form. All of them are strings, including the dates and times, so
 * nothing here parses or checks them.
 */
namespace RENBEBEX.BOL.ClientData.CustomForms
{
    public class Schedule6SetupData
    {
        public string SitePermitNumber { get; set; }
        public string SiteName { get; set; }
        public string EmissionDate { get; set; }
        public string EmissionTimes { get; set; }
        public string DetectionDate { get; set; }
        public string DetectionTimes { get; set; }
        public string EmissionLocation { get; set; }

    }

}
