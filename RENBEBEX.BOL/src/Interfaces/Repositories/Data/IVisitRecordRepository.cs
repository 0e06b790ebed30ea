/*
 * Declares visit record data access: populating a record's data, listing its sources, sample types
 * and linked objects, and loading or saving embedded files.
 */
using RENBEBEX.BOL.ClientData.MonitoringSchedules;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.ClientData.Sources;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data {
    public interface IVisitRecordRepository {
        bool VisitRecord_PopulateDataVisitRecord(int visitRecordId);
        List<SourceShort> GetSources(int visitRecordId, bool includeOnlyMpFieldSources);

        List<SampleType> GetSampleTypes(int visitRecordId);

        List<VisitRecordLinkedObjects> VisitRecord_GiveMeLinkedObjects(int? visitRecordId);

        VisitRecordLinkedObjectsDownloaded EmbeddedFile_Load(int? embeddedFileId);

        /// <summary>
        /// Saving is keyed by sample point, while loading takes a nullable embedded file ID.
        /// </summary>
        void EmbeddedFile_Save(byte[] poFile, string psFileName, int samplePointId);
    }
}
