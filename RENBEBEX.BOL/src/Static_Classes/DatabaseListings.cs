/*
 * Builds lists for pick lists and admin screens by running stored procedures or repository queries
 * and copying each row into a small client object. Methods taking a databaseId open a per-database
 * DataDBContext through DalManager.MP5DAL and dispose it at the end of a using block, while the
 * gateway-wide lists of databases, users and user groups go through repositories that are disposed
 * the same way. Each of these queries is materialised with ToList inside its using block, because
 * enumerating a deferred query after disposal would fail. The two site methods load sites and
 * sample points in separate calls and then join them in memory by site ID.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.DataSources;
using RENBEBEX.BOL.ClientData.Databases;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.SprocResults.Variables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RENBEBEX.BOL.Static_Classes
{
    /// <summary>
    /// Static class for different listings
    /// </summary>
    public static class DatabaseListings
    {
        /// <summary>
        /// Get the last modified date for a given list type
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="culture"></param>
        /// <returns>DateTime?</returns>
        public static DateTime? GetLastModifiedDateForGateway(GatewayListType listType, string culture, int objectId = 0)
        {
            // Convert.ToInt64 on an enum gives its underlying numeric value, so a list type whose
            // value is 3 becomes 3; it is then narrowed to int for the procedure.
            long lList = Convert.ToInt64(listType, System.Globalization.CultureInfo.InvariantCulture);     // Get the type as a number num 

            GatewayContext gc = new EFGatewayContextBuilder().Build(""); //default to empty string so that it finds one of our work databases

            // First throws if the procedure returns no rows, so an empty result shows up as an
            // exception rather than a null date; objectId defaults to 0 when the caller omits it.
            var last = gc.usp_Lists_LastModified((int)lList, culture, objectId)  // get a list of the types and dateLastMod
                .Select(datemodified => { return datemodified; }) // create objects wtih the values
                .First();   // get us the first of the list (will be one)

            return last;    // pass back the last modified date
        }

       
        public static List<DataSourceShort> ListDataSources(int databaseId, string culture)
        {
            // Only the source ID and name are copied, and ToList runs the query before the context
            // is disposed.
            using (DataDBContext conn = DalManager.MP5DAL(databaseId))
            {
                return conn.DataSourcesList(culture)
                    .Select(s => new DataSourceShort
                    {
                        ID = s.lSourceID,
                        sName = s.sName
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// Loads every site and every sample point once, then filters the point list per site in
        /// memory, so the cost grows as sites times points. For example, sites 1 and 2 with points
        /// for sites 1, 1 and 2 give site 1 two points and site 2 one. A site without points gets
        /// an empty list, not null, and points whose site is not in the site list are dropped.
        /// </summary>
        public static List<SiteSamplePoints> ListSitesSamplePoints(int databaseId, string culture)
        {
            using (DataDBContext conn = DalManager.MP5DAL(databaseId))
            {
                // Only the site ID is set on each site; this procedure's other columns are not
                // copied.
                IEnumerable<SiteSamplePoints> sites_List = conn.usp_Lists_Sites(culture).Select(s => new SiteSamplePoints { ID = s.lSiteID });
                List<SiteSamplePoints> sites = sites_List.ToList();

                var sampleP = conn.usp_Lists_SamplePoints(culture).Select(s => s);
                // Both lists are materialised while the connection is open, so the loop below
                // works purely in memory.
                List<usp_Lists_SamplePoints_Result> samplePoints = sampleP.ToList();

                foreach (SiteSamplePoints ss in sites)
                {
                    long SiteID = ss.ID;

                    IEnumerable<SamplePointShort> sps = samplePoints.Where(pSP => pSP.lSiteID == SiteID)
                        .Select(pSP => new SamplePointShort { ID = pSP.lSamplePointID, sLongName = pSP.sLongName, sShortName = pSP.sShortName, dMainLocX = pSP.dMainLocX, dMainLocY = pSP.dMainLocY });
                    // ToList fixes the result now; a deferred sequence stored on the site would
                    // rescan samplePoints each time it was read.
                    ss.aSamplePoints = sps.ToList();
                }

                return sites;
            }
        }

        /// <summary>
        /// Get a list of units
        /// </summary>
        /// <param name="databaseId"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static List<Unit> ListUnits(int databaseId, string culture)
        {
            using (DataDBContext conn = DalManager.MP5DAL(databaseId))
            {
                // Using the standardised result
                return conn.GetUnits(culture).Select(s => new Unit
                {
                    ID = s.lUnitID,
                    sUnit = s.sUnit
                })
                .ToList();
            }
        }

        /// <summary>
        /// Get all the variables lists, given that there can be a lot of data, doesn't load history results
        /// </summary>
        /// <param name="databaseId"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static List<VariableShort> ListVariables(int databaseId, string culture)
        {
            using (DataDBContext conn = DalManager.MP5DAL(databaseId))
            {
                // The column names differ from the property names: lDecimalPlaces goes to
                // lDecimals, dLessThanMultiplier to dMultipler, and dPhysicalMin and dPhysicalMax
                // to dMin and dMax.
                var variables = conn.usp_Lists_Variables(culture)
                    .Select(s => new VariableShort
                    {
                        ID = s.lVariableID,
                        sLongName = s.sLongName,
                        sShortName = s.sShortName,
                        lUnitID = s.lUnitID,
                        lDecimals = s.lDecimalPlaces,
                        dMultipler = s.dLessThanMultiplier,
                        dMin = s.dPhysicalMin,
                        dMax = s.dPhysicalMax,
                        sUnit = s.sUnit,
                        sLongNameWithoutUnit = s.sLongNameWithoutUnit,
                        sShortNameWithoutUnit = s.sShortNameWithoutUnit
                    });

                // The query runs here, inside the using block, while the context is still open.
                return variables.ToList();
            }
        }

        /// <summary>
        /// Get a list of the sample types
        /// </summary>
        /// <param name="databaseId"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static List<SampleType> ListSampleTypes(int databaseId, string culture)
        {
            using (DataDBContext conn = DalManager.MP5DAL(databaseId))
            {
                // The procedure's sSampleType column becomes the entry's sName.
                var results = conn.usp_Lists_SampleTypes(culture)
                    .Select(s => new SampleType
                    {
                        ID = s.lSampleTypeID,
                        sName = s.sSampleType,
                        sDescription = s.sDescription
                    });

                return results.ToList();
            }
        }

        /// <summary>
        /// List all the samle points within a given report selection
        /// </summary>
        /// <param name="databaseId"></param>
        /// <param name="selectionId"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static List<SiteSamplePoints> ListSelectionSamplePoints(int databaseId, int selectionId, string culture)
        {
            using (DataDBContext conn = DalManager.MP5DAL(databaseId))
            {
                // Uses the same in-memory join as ListSitesSamplePoints but limited to one report
                // selection, and this time the site long name is copied as well.
                IEnumerable<SiteSamplePoints> sites_List = conn.sproc_WEB_Selection_Site_List(selectionId).Select(s => new SiteSamplePoints { ID = s.lSiteID, sLongName = s.sLongName });
                List<SiteSamplePoints> sites = sites_List.ToList();

                var sampleP = conn.sproc_WEB_Selection_List_SamplePoint(selectionId, culture).Select(s => s);
                List<sproc_WEB_Selection_List_SamplePoint_Result> samplePoints = sampleP.ToList();

                foreach (SiteSamplePoints ss in sites)
                {
                    long SiteID = ss.ID;

                    // Reading .Value throws InvalidOperationException for a row with a null sample
                    // point ID, so every row must carry one; display names are used for both names
                    // and no coordinates are copied.
                    IEnumerable<SamplePointShort> sps = samplePoints.Where(pSP => pSP.lSiteID == SiteID)
                        .Select(pSP => new SamplePointShort { ID = pSP.lSamplePointID.Value, sLongName = pSP.DisplayNameLong, sShortName = pSP.DisplayNameShort });
                    ss.aSamplePoints = sps.ToList();
                }

                return sites;
            }
        }

        /// <summary>
        /// List the gateway databases
        /// </summary>
        /// <returns></returns>
        public static List<DatabaseListing> ListDatabases()
        {
            using (var gwdbRepo = new GatewayDatabaseRepository())
            {
                // Only the ID and name of each database returned by GetActive are copied.
                return gwdbRepo.GetActive()
                    .Select(
                        db => new DatabaseListing
                        {
                            id = db.Id,
                            name = db.Name
                        })
                    .ToList();
            }
        }

        /// <summary>
        /// List the gateway users
        /// </summary>
        /// <returns></returns>
        public static List<User> ListUsers()
        {
            using (var userRepo = new GatewayUserRepository())
            {
                // Each user returned by GetActive is reduced to its user ID and user name.
                return userRepo.GetActive()
                    .Select(u => new User
                    {
                        id = u.UserId,
                        name = u.UserName
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// List the gateway user groups
        /// </summary>
        /// <returns></returns>
        public static List<UserGroup> ListUserGroups()
        {
            using (var ugRepo = new UserGroupRepository())
            {
                // Each group returned by GetActive is reduced to its ID and name; users, databases
                // and roles are filled only by GetUserGroupDetail.
                return ugRepo.GetActive()
                    .Select(ug => new UserGroup
                    {
                        ID = ug.ID,
                        Name = ug.Name
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// Get a set user groups
        /// </summary>
        /// <param name="userGroupId"></param>
        /// <returns></returns>
        public static UserGroup GetUserGroupDetail(int userGroupId)
        {

            // Loads one group and flattens its related users, databases and roles into ID lists,
            // reading all three collections inside the using block while the repository is still
            // open.
            using (var ugRepo = new UserGroupRepository())
            {
                // A null result from GetUserGroup would make the next statement throw
                // NullReferenceException.
                tblUserGroup group = ugRepo.GetUserGroup(userGroupId);

                UserGroup userGroup = new UserGroup
                {
                    ID = group.ID,
                    Name = group.Name,
                    Description = group.Description,
                    UniqueIdentifier = group.GUID
                };

                // Users without a membership record are left out, so this list can be shorter than
                // the group's user collection.
                userGroup.users = group.aspnet_Users.Where(u => u.aspnet_Membership != null).Select(u => u.UserId).ToList();
                // Databases and roles are taken unfiltered.
                userGroup.databases = group.tblDatabases.Select(db => db.ID).ToList();
                userGroup.roles = group.aspnet_Roles.Select(r => r.RoleId).ToList();

                return userGroup;
            }
        }
    }
}
