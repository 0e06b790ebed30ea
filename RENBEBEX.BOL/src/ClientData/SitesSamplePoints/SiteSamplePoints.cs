/*
 * Public fields pairing a site's ID and long name with its sample points; the list starts null.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.SitesSamplePoints;

public class SiteSamplePoints
{
    public long ID;
    public string sLongName;
    public List<SamplePointShort> aSamplePoints;
}
