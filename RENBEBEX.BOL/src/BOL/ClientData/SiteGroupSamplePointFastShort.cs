/*
 * Flattens one row of the sample point list procedure result into an object holding names and
 * coordinates.
 */
namespace BOL.ClientData
{
    using RENBEBEX.DAL.SprocResults.SamplePoints;

    public class SiteGroupSamplePointFastShort
    {
        public int? lSamplePointID { get; set; }

        public string sLongName { get; set; }

        public string sShortName { get; set; }

        public string sSiteLongName { get; set; }

        public string sSiteShortName { get; set; }

        public double? dMainLocX { get; set; }

        public double? dMainLocY { get; set; }

        /// <summary>
        /// pItem is dereferenced without a null check, so a null row throws NullReferenceException;
        /// the source property is spelled lSamplePointId.
        /// </summary>
        public SiteGroupSamplePointFastShort(GetSamplePointListResult pItem)
        {
            lSamplePointID = pItem.lSamplePointId;
            sLongName = pItem.sLongName;
            sShortName = pItem.sShortName;
            sSiteLongName = pItem.sSiteLongName;
            sSiteShortName = pItem.sSiteShortName;
            dMainLocX = pItem.dMainLocX;
            dMainLocY = pItem.dMainLocY;
        }
    }
}
