/*
 * Carries a map point's nullable coordinates and text fields; the parameterless constructor leaves
 * every property at its default.
 */
namespace RENBEBEX.BOL
{
    public class MapObjectsSamplePoints
    {
        public double? xl { get; set; }

        public double? yl { get; set; }

        public string spname { get; set; }

        public string spname2 { get; set; }

        public string sptable { get; set; }

        public string spIconType { get; set; }

        public MapObjectsSamplePoints()
        {
        }
    }
}
