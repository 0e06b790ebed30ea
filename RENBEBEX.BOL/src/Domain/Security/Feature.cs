/*
 * Adds a FeatureCode. GrantedString renders "code:Granted" in the invariant culture, so code 3
 * with Granted 1 gives "3:1".
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using System.Globalization;

namespace RENBEBEX.BOL.Domain.Security
{
    [Serializable]
    public class Feature : BaseFeaturePackage
    {
        public FeatureCode Type { get; set; }           

        public string GrantedString => string.Format(CultureInfo.InvariantCulture, "{0}:{1}", (int)Type, Granted);
    }
}
