/*
 * Wraps visit-record stored procedures of the database chosen by the settings' current database
 * ID. It populates data, lists sources and sample types, reads linked objects and embedded files,
 * and saves a new file. The read methods map each result row into a client type and materialise
 * the list before returning. The save runs three procedures in order, and each takes an ID
 * produced by the one before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Threading;

using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.ClientData.Sources;
using RENBEBEX.BOL.ClientData.MonitoringSchedules;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class VisitRecordRepository: Interfaces.Repositories.Data.IVisitRecordRepository 
    {

        #region Private Fields

        private readonly MPCurrentDB _mp5Db;

        #endregion

        public VisitRecordRepository(ISettings settings)
           
        {
            // The context is fixed when the repository is built, so later changes to
            // CurrentDatabaseID do not affect this instance.
            _mp5Db = DalManager.MP5DAL(settings.CurrentDatabaseID);

        }

        public bool VisitRecord_PopulateDataVisitRecord(int visitRecordId)
        {
            bool lcReturnValue = true;
            // Any exception from the procedure is swallowed and reported only as a false result.
            try
            {
                _mp5Db.usp_VisitRecord_PopulateDataVisitRecord(visitRecordId);
            }
            catch (Exception)
            {
                lcReturnValue = false;
            }
            return lcReturnValue;
        }
        
        public List<SourceShort> GetSources(int visitRecordId, bool includeOnlyMpFieldSources)
        {
            // The current UI culture name, such as "en-GB", is passed on to the procedure.
            string cultureName = Thread.CurrentThread.CurrentUICulture.Name;
            var sources = _mp5Db.usp_VisitRecord_ListSource(visitRecordId, includeOnlyMpFieldSources, cultureName)
                .Select(source => new SourceShort
                {
                    ID = source.lSourceID,
                    sName = source.sName
                });
            
            return sources.ToList();
        }

        public List<BOL.ClientData.SitesSamplePoints.SampleType> GetSampleTypes(int visitRecordId)
        {
            string cultureName = Thread.CurrentThread.CurrentUICulture.Name;
            // Value throws if a row has no special rule ID, so every returned sample type must
            // carry one.
            var sampleTypes = _mp5Db.usp_VisitRecord_ListSampleType(visitRecordId, cultureName, true, true, true)
                .Select(smptype => new BOL.ClientData.SitesSamplePoints.SampleType
                {
                    ID = smptype.lSampleTypeID,
                    sName = smptype.sSampleType,
                    ruleid = smptype.lsampletypespecialruleid.Value
                });

            return sampleTypes.ToList();
        }

        public List<VisitRecordLinkedObjects> VisitRecord_GiveMeLinkedObjects(int? visitRecordId)
        {
            var ret = _mp5Db.usp_VisitRecord_GiveMeLinkedObjects(visitRecordId, 0, "").Select(linkedObjects => new VisitRecordLinkedObjects(linkedObjects));
            List<VisitRecordLinkedObjects> test = ret.ToList();

            return test;
        }

        public VisitRecordLinkedObjectsDownloaded EmbeddedFile_Load(int? embeddedFileId)
        {
            var ret = _mp5Db.usp_EmbeddedFile_Load(embeddedFileId).Select(linkedObjects => new VisitRecordLinkedObjectsDownloaded(linkedObjects));
            List<VisitRecordLinkedObjectsDownloaded> test = ret.ToList();
            
            // Returns null when the procedure yields no row, and only the first row when it yields
            // several.
            return test.FirstOrDefault();
        }

        public void EmbeddedFile_Save ( byte [] poFile, string psFileName, int samplePointId)
        { 
            Settings s = new Settings();

            // MD5 Hash Calculation
            MD5 md5 = new MD5CryptoServiceProvider();

            // The 16-byte hash becomes 32 lowercase hex characters through "x2", so a byte 0x0A
            // adds "0a".
            byte[] data = md5.ComputeHash(poFile);

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < data.Length; i++)
            {
                sb.Append(data[i].ToString("x2"));
            }
         
            string sMD5 = sb.ToString();

            int? plEmbeddedFileID = 0;
            string sMD5Bytes = sMD5;
            int yObjectType = 3;
            int? lUpdateUser = s.MP5UserID;

            // Output parameter: the file save fills it with the new embedded file ID, which the
            // picture save reads next.
            var plEmbeddedPicutureIDResult = new System.Data.Entity.Core.Objects.ObjectParameter("plEmbeddedFileID", plEmbeddedFileID);
            var plPictureID = new System.Data.Entity.Core.Objects.ObjectParameter("plPictureID", 0);

            _mp5Db.usp_EmbeddedFile_Save(plEmbeddedPicutureIDResult, lUpdateUser, poFile, sMD5Bytes, psFileName, yObjectType);
            // Must follow the file save because it reads that call's output ID. It passes the file
            // name three times, leaves the coordinates null and stamps both dates with the local
            // time.
            _mp5Db.sp_SavePicture(plPictureID, psFileName, psFileName, psFileName, (double?)null, (double?)null, (double?)null, (double?)null, (double?)null, "", DateTime.Now, DateTime.Now, lUpdateUser, (int?)plEmbeddedPicutureIDResult.Value);            
            // Links the new picture to the sample point, using the picture ID output by the
            // previous call.
            _mp5Db.usp_Links_AddLinkForObject((int?)plPictureID.Value, samplePointId, 1);
        }     
    }    
}
