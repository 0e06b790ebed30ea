using System;
using System.Collections.Generic;
using System.Globalization;



using System.Text.RegularExpressions;
using System.Linq;

using RENBEBEX.DAL;
using RENBEBEX.BOL.Interfaces;



///It retrieves a string from the database, which is in the format of a KML file
///This KML file is then parsed and the samplepoint data is extracted from this file
///
namespace RENBEBEX.BOL
{
    /// <summary>
    /// MapObjects data.
    /// </summary>
    public class MapObjects
    {
        private readonly ISettings _settings;
        private readonly DataDBContext _mp5Db;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="settings">Web or winform ISettings object</param>
        public MapObjects(ISettings settings)
        {
            _settings = settings;
            _mp5Db = DalManager.MP5DAL(_settings.CurrentDatabaseID);
        }


        /// <summary>
        /// Parses the kml file that was requested from the database to a list. 
        /// Each point in the list has an icon type, XY coordinates, a Name, and a value that was stored as a description
        /// </summary>
        /// <param name="kmlstring"></param>
        /// <returns></returns>
        public List<MapObjectsSamplePoints> GetDataFromKmlFileForSamplePointList(string kmlstring)
        {
            List<MapObjectsSamplePoints> myKmlList = new List<MapObjectsSamplePoints>();

            // A null or empty string gives an empty list, not null.
            if (string.IsNullOrEmpty(kmlstring))
            {
                return myKmlList;
            }

            //Clean the file.  There should not be a need for this, but just to be sure
            kmlstring = kmlstring.Replace("\n", "").Replace("\r", "");

            //Regex expressions to find the different bits of data
            //This kml file shoud have little more than sample points in it, so hopefully I won't have
            //To deal with line data - although
            var coordinates = new List<string>();
            // Coordinates, style URLs and names are collected in separate lists and later joined
            // by index, so each point is expected to carry exactly one of each, in the same order.
            foreach (Match matchedCoords in Regex.Matches(kmlstring, @"<coordinates>(?<coordinates>.*?)\</coordinates>"))
            {
                coordinates.Add(matchedCoords.Groups["coordinates"].Value);
            }
            var styleUrl = new List<string>();
            foreach (Match matchedCoords in Regex.Matches(kmlstring, @"<styleUrl>(?<styleUrl>.*?)\</styleUrl>"))
            {
                styleUrl.Add(matchedCoords.Groups["styleUrl"].Value);
            }
            var name = new List<string>();
            foreach (Match matchedCoords in Regex.Matches(kmlstring, @"<name>(?<name>.*?)\</name>"))
            {
                name.Add(matchedCoords.Groups["name"].Value);
            }
            var description = new List<string>();
            // Descriptions are read per Placemark so that a placemark without one still adds an
            // empty entry and keeps the list aligned with the others.
            foreach (Match matchedCoords in Regex.Matches(kmlstring, @"<Placemark>(?<Placemark>.*?)\</Placemark>"))
            {
                string placemark = matchedCoords.Groups["Placemark"].Value;
                if (Regex.Matches(placemark, @"<description>(?<description>.*?)\</description>").Count > 0)
                {
                    // The first 9 and last 3 characters are removed from the description text, so
                    // it must be at least 12 characters long. For example, a 20-character value
                    // keeps the 8 characters from index 9 onward.
                    description.Add(Regex.Matches(placemark, @"<description>(?<description>.*?)\</description>")[0].Groups["description"].Value.Substring(9, Regex.Matches(placemark, @"<description>(?<description>.*?)\</description>")[0].Groups["description"].Value.Length - 12));
                }
                else
                {
                    description.Add("");
                }
            }

            //Now they are no-long Regex expressions, the various bits of data are in lists, LETS parse them into a list of MapObjectsSamplePoints
            for (int i = 0; i <= coordinates.Count - 1; i++)
            {
                // Coordinates are "lon,lat[,alt]". They are parsed with the invariant culture, so
                // the decimal separator is always a dot, whatever the machine locale.
                string[] lonlat = coordinates[i].Split(',');
                MapObjectsSamplePoints mapObject = new MapObjectsSamplePoints()
                {
                    xl = Convert.ToDouble(lonlat[0], System.Globalization.CultureInfo.InvariantCulture),
                    yl = Convert.ToDouble(lonlat[1], System.Globalization.CultureInfo.InvariantCulture),
                    spname = name[i],
                    spname2 = name[i]
                };
                // A missing description at this index gives an empty sptable instead of failing
                // the whole list.
                try
                {
                    mapObject.sptable = description[i];
                }
                catch (Exception)
                {
                    //If the description is not avaible, dont-worry
                    mapObject.sptable = "";
                }              
                mapObject.spIconType = styleUrl[i];
                myKmlList.Add(mapObject);
            }

            return myKmlList;
        }


        #region kml string extracted in the database
        /// <summary>
        /// Converts all the enabled data in a selection into a string.
        /// The output is a Kml string.
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="useCommaDecimalSeparator"></param>
        /// <returns></returns>
        public string KmlString(int selectionId, bool useCommaDecimalSeparator)
        {
            // The stored procedure builds the KML, and only its first row is used. The comma
            // separator flag is passed through unchanged.
            string kmlString = _mp5Db.usp_Selection_CreateKMLWithCoordsFromData(selectionId, useCommaDecimalSeparator).Select(x => x).FirstOrDefault();

            if (!string.IsNullOrEmpty(kmlString))
            {
                //Before sending back the kml data, replace " with ' and wrap the result in quotes
                kmlString = "\"" + kmlString.Replace("\"", "'") + "\"";
                return kmlString;
            }
            else
            {
                // A caller gets null, not an empty string, when the selection produced no KML.
                return null;
            }
        }
        #endregion

    }


}
