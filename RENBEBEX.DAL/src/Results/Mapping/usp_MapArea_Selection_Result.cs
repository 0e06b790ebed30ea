/*
 * Holds one map-area row: its name, owner, selection, sColour, sType, sCoordinates, visibility,
 * fill and opacity settings, plus an optional sample point and site with their names.
 */
namespace RENBEBEX.DAL.Results.Mapping
{
    //The primary key should exist, just for testing an alternative approach
    public class usp_MapArea_Selection_Result
    {
        /// <summary>
        /// Being named Id, this property is what EF Core's convention picks as the key if the type
        /// is mapped as an entity.
        /// </summary>
        public int Id { get; set; }
        public string sName { get; set; }
        public int lOwnerId { get; set; }
        public int? lSelectionId { get; set; }
        public string sColour { get; set; }
        public string sType { get; set; }
        public string sCoordinates { get; set; }
        public bool bRemoved { get; set; }
        public bool? bDeleted { get; set; }
        public bool bVisible { get; set; }
        public bool bFillArea { get; set; }
        public double dOpacity { get; set; }
        public int? lUserDefinedFieldGroupId { get; set; }
        public int? lSamplePointID { get; set; }
        public string SamplePointName { get; set; }
        public int? lSiteID { get; set; }
        public string SiteName { get; set; }
    }
}
