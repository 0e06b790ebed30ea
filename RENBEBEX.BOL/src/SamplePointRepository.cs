/*
 * Wraps stored procedures and a few tracked-entity operations on the MP5DB context for sample
 * points and sample-point groups. Most list methods call one procedure and project each row into a
 * client DTO. They then call ToList, so the query runs inside the method and the caller gets a
 * finished list. The save methods send the record id in and read it back through an output
 * ObjectParameter, returning it as a one-item list. The status-string delete methods catch
 * exceptions and report outcomes as strings instead of throwing, while
 * DeleteSamplePointPermanently lets its errors propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.MonitoringSchedules;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL
{
    public class SamplePointRepository : baseMP5DBRepository, ISamplePointRepository
    {
        /// <summary>
        /// Both constructors only hand their argument to the base class, which supplies MP5DB: one
        /// reuses an existing context, the other builds from settings.
        /// </summary>
        public SamplePointRepository(MPCurrentDB context)
            : base(context)
        { }

        public SamplePointRepository(ISettings settings) : base(settings) { }
        

        public List<SiteGroupSamplePointShort> ListSamplePointBySiteUnselectedInGroup(int? siteId, int? groupId)
        {
            // The projection is deferred; the procedure's rows are only read and turned into DTOs
            // when ToList enumerates them.
            var v = MP5DB.sp_ListSamplePointBySiteUnselectedInGroup(siteId, groupId).Select(
                sites => new SiteGroupSamplePointShort(sites));
            return v.ToList();
        }
        public List<int> SaveGroup(int? groupId, string longName, string shortName, int? siteId, int? updateUserId, DateTime? pdtUpdate, String comment)
        {
            // p1 carries groupId into the procedure and carries back whatever id the procedure
            // sets, so Value must be read only after the call.
            var p1 = new System.Data.Entity.Core.Objects.ObjectParameter("plGroupID", typeof(int)) { Value = groupId };

            MP5DB.sp_SaveGroup(p1, longName, shortName, siteId, updateUserId, pdtUpdate, comment, 0);
            // Convert.ToInt32 turns a null output value into 0, so the returned list always holds
            // exactly one number.
            List<int> lstResult = new List<int>() { Convert.ToInt32(p1.Value) };

            return lstResult;
        }

        public List<string> DeleteAllSamplePointFromSamplePointGroup(int? groupId)
        {
            List<string> lstInfo = new List<string>();
            try
            {
                // The query is deferred and runs when the foreach enumerates it; each matching
                // link is marked for removal, and the single SaveChanges afterwards deletes them
                // together.
                var queryTrackedTask = from samplepointlink in MP5DB.tblLinkSamplePointToGroups
                                       where samplepointlink.lGroupID == groupId
                                       select samplepointlink;
                foreach (var trackedTask in queryTrackedTask)
                {
                    MP5DB.tblLinkSamplePointToGroups.Remove(trackedTask);
                }
                MP5DB.SaveChanges();
                // Callers get a one-item list, either success or error; error covers any exception
                // from the query, removal or save, and the exception itself is not passed on.
                lstInfo.Add("success");
            }
            catch (Exception ex1)
            {
                lstInfo.Add("error");
            }

            return lstInfo;
        }

        public void AddGroupSamplePointLink(int? samplePointId, int? groupId)
        {
            MP5DB.sp_AddGroupSamplePointLink(samplePointId, groupId, false);
        }

        public List<SiteGroupSamplePointTypeShort> ListSamplePointType()
        {
            var v = MP5DB.sp_ListSamplePointType().Select(
                sites => new SiteGroupSamplePointTypeShort(sites));
            return v.ToList();
        }

        public List<SiteGroupSamplePointShort> ListSamplePointFast()
        {
            var v = MP5DB.sp_ListSamplePointFast().Select(
                sites => new SiteGroupSamplePointShort(sites));
            return v.ToList<SiteGroupSamplePointShort>();
        }

        /// <summary>
        /// text goes to the search procedure unchanged, so any matching or wildcard handling
        /// happens in the procedure.
        /// </summary>
        public List<SiteGroupSamplePointShortForSearch> ListSamplePointFast2(string text)
        {
            var v = MP5DB.sp_ListSamplePointFastForSearch(text).Select(
                sites => new SiteGroupSamplePointShortForSearch(sites));
            return v.ToList<SiteGroupSamplePointShortForSearch>();
        }

        /// <summary>
        /// Nullable numeric columns are collapsed with GetValueOrDefault, so a missing sample point
        /// id, average, minimum, maximum or coordinate appears as 0 rather than null; the other
        /// fields keep the row's values as they are.
        /// </summary>
        public IReadOnlyList<SamplePointWithVariableSummary> ListSamplePointWithVariableSummary(int selectionId)
        {
            return
                MP5DB.usp_SamplePoint_VariableSummary(selectionId).Select(
                    s =>
                        new SamplePointWithVariableSummary()
                        {
                            HighestImportanceLevel = s.lHighestImportanceLevel,
                            SamplePointId = s.lSamplePointId.GetValueOrDefault(),
                            SamplePointName = s.sSamplePointName,
                            VariableId = s.lVariableId,
                            UnitId = s.lUnitId,
                            AvgReading = s.AvgReading.GetValueOrDefault(),
                            NumberOfBreaches = s.BreachCount,
                            NumberOfReadings = s.ReadingCount,
                            LastReading = s.LastReading,
                            MaxReading = s.MaxReading.GetValueOrDefault(),
                            MinReading = s.MinReading.GetValueOrDefault(),
                            Coordinate =
                                new Coordinate()
                                {
                                    X = s.dLocationX.GetValueOrDefault(),
                                    Y = s.dLocationY.GetValueOrDefault(),
                                    Z = s.dLocationZ.GetValueOrDefault()
                                },
                            SamplePointGroupId = s.lSamplePointGroupId,
                            SamplePointGroupName = s.SamplePointGroupName
                        }).ToList();
        }

        public List<int> SaveSamplePoint(SamplePoint samplePoint)
        {
            // Same output-parameter pattern as SaveGroup: lSamplePointID goes in, and the id the
            // procedure sets comes back through p1.
            var p1 = new System.Data.Entity.Core.Objects.ObjectParameter("plSamplePointID", typeof(int)){ Value = samplePoint.lSamplePointID};
            // Arguments are positional, so their order must follow the sp_SaveSamplePoint
            // signature field for field.
            MP5DB.sp_SaveSamplePoint(p1, samplePoint.sLongName, samplePoint.sShortName, samplePoint.lSiteID, samplePoint.lUpdateUserID, samplePoint.dtUpdate, samplePoint.lOrder, samplePoint.dMainLocX, samplePoint.dMainLocY, samplePoint.dMainLocZ, samplePoint.bLinearPoint, samplePoint.dSecLocX, samplePoint.dSecLocY, samplePoint.dSecLocZ, samplePoint.lSamplePointTypeID, samplePoint.sComment, samplePoint.lResultSPTID, samplePoint.lContactID, samplePoint.sUDF1, samplePoint.sUDF2, samplePoint.sUDF3, samplePoint.sUDF4, samplePoint.sUDF5, samplePoint.sUDF6, samplePoint.sUDF7, samplePoint.sUDF8, samplePoint.sUDF9, samplePoint.sUDF10, samplePoint.sUDF11, samplePoint.sUDF12, samplePoint.sUDF13, samplePoint.sUDF14, samplePoint.sUDF15, samplePoint.sProjection, samplePoint.sDatum, samplePoint.bKey);

            // A null output value becomes 0 here, again giving a one-item list.
            List<int> lstResult = new List<int>() { Convert.ToInt32(p1.Value) };

            return lstResult;
        }

        public List<SiteGroupSamplePointShort> LoadSamplePoint(int samplePointId, string longName, string siteLongName)
        {
            var v = MP5DB.sp_LoadSamplePoint(samplePointId,longName,siteLongName).Select(
                sites => new SiteGroupSamplePointShort(sites));
            return v.ToList<SiteGroupSamplePointShort>();
        }

        public List<string> DeleteSamplePoint(int? samplePointId, int? updateUserId, bool? permanent, int? statusId)
        {
            // The two steps run independently: a failed delete still attempts to clear favourites,
            // so the list always holds two entries, for example errordelete followed by
            // successclearbyobject.
            List<string> lstInfo = new List<string>();
            try
            {
                MP5DB.sp_DeleteSamplePoint(samplePointId, updateUserId, permanent, (byte?)statusId);
                lstInfo.Add("successdelete");
            }
            catch (Exception ex1)
            {
                lstInfo.Add("errordelete");
            }
            try
            {
                // Favourites are keyed by SAMPT followed by the id, for example sample point 42
                // gives SAMPT42; a null id gives just SAMPT.
                MP5DB.usp_Favourite_ClearByObjectKey("SAMPT" + samplePointId);
                lstInfo.Add("successclearbyobject");
            }
            catch (Exception ex1)
            {
                lstInfo.Add("errorclearbyobject");
            }
            return lstInfo;
        }

        public List<SiteGroupSamplePointShort> ListSamplePointByGroupUnselected(int? groupId)
        {
            var v = MP5DB.sp_ListSamplePointByGroupUnselected(groupId).Select(
               sites => new SiteGroupSamplePointShort(sites));
            return v.ToList();
        }

        public List<SiteGroupSamplePointShort> SamplePoint_ListDeleted(int? statusId)
        {
            // statusId is narrowed to byte? because the procedure takes that type.
            var v = MP5DB.usp_SamplePoint_ListDeleted((byte?)statusId).Select(
               sites => new SiteGroupSamplePointShort(sites));
            return v.ToList();
        }

        public List<SiteGroupSamplePointLinkedObjectsShort> Links_GetLinksForObject(int? objectId, int? objectType)
        {
            // objectType is narrowed to byte? to match the procedure; the extended variant below
            // maps into the same DTO type.
            var v = MP5DB.usp_Links_GetLinksForObject(objectId, (byte?)objectType).Select(
               linkedObjects => new SiteGroupSamplePointLinkedObjectsShort(linkedObjects));
            return v.ToList();
        }

        public List<SiteGroupSamplePointLinkedObjectsShort> Links_GetLinksForObjectExtended(int? objectId, int? objectType)
        {
            var v = MP5DB.usp_Links_GetLinksForObjectExtended(objectId, (byte?)objectType).Select(
               linkedObjects => new SiteGroupSamplePointLinkedObjectsShort(linkedObjects));
            return v.ToList();
        }

        public List<VisitRecordLinkedObjectsDownloaded> LoadPictureAndEmbeddedFile(int? pictureId)
        {
            // -1 is the value passed to the embedded-file load when the picture query returns no
            // rows.
            int? iEmbededFile = -1;
            var v = MP5DB.sp_LoadPicture(pictureId).Select(
               linkedObjects => new SiteGroupSamplePointLinkedObjectsShort(linkedObjects));
            var listEmbeddedFile = v.ToList();
            if (listEmbeddedFile.Count > 0)
            {
                // Only the first picture row's embedded-file id is used; any further rows are
                // ignored.
                iEmbededFile = listEmbeddedFile[0].lEmbeddedFileID;
            }
            // The embedded-file query runs in every case, with either the found id or -1.
            var v1 = MP5DB.usp_EmbeddedFile_Load(iEmbededFile).Select(
               linkedObjects => new VisitRecordLinkedObjectsDownloaded(linkedObjects));

            var p = v1.ToList();
            return p;
        }

       

        public void DeleteSamplePointPermanently(int dataSamplePointId)
        {
            // First throws InvalidOperationException when no row has this id, so nothing is
            // removed or saved then; otherwise the loaded entity is removed and deleted by
            // SaveChanges without going through sp_DeleteSamplePoint.
            var samplePointToDelete = MP5DB.tblSamplePoints.Where(dataSamplePoint => dataSamplePoint.lSamplePointID == dataSamplePointId).First();
            MP5DB.tblSamplePoints.Remove(samplePointToDelete);
            MP5DB.SaveChanges();
        }

    }
}
