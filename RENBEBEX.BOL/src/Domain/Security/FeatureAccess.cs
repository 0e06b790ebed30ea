using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.BOL.Domain.Security
{
    /// <summary>
    /// Access to one feature, noting indirect access and whether the user is a passthrough user.
    /// </summary>
    [Serializable]
    public class FeatureAccess
    {
        public FeatureCode FeatureCode { get; set; }           //the type of feature.
        public bool IndirectAccess { get; set; }               // this is like when for report colleciton designer you have Manage and Preview
        public bool FromPassthrough { get; set; }              //passthrough user
    }
}
