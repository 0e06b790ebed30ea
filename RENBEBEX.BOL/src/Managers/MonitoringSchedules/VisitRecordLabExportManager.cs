/*
 * Builds a laboratory pre-registration XML document from visit records and writes it to a stream
 * supplied by the caller. Jobs come from one of two sources: a single existing visit record, or
 * every predicted visit in a date range for one schedule or for all schedules matched by a mode.
 * Each job is then written with its samples, and each sample with its measures, nested as Job,
 * Sample and Analysis elements. A job whose VisitRecordId is 0 counts as future, so its sample
 * points and measures are read from the schedule-level repositories. Other jobs read them from the
 * visit record's own repositories.
 */
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace RENBEBEX.BOL.Managers.MonitoringSchedules
{
    public class VisitRecordLabExportManager : IVisitRecordLabExportManager
    {
        /// <summary>
        /// Measures whose ObjectType equals this value are written as Det entries inside one shared
        /// group. Every other measure becomes a group of its own.
        /// </summary>
        private const string _variableObjectType = "VARIA";

        /// <summary>
        /// The repositories come in schedule-level and visit-record-level pairs. Which one of a
        /// pair is read depends on whether the job is future.
        /// </summary>
        private readonly IMonitoringScheduleOptionsRepository _monitoringScheduleOptionsRepository;
        private readonly IMonitoringScheduleRepository _monitoringScheduleRepository;
        private readonly IVisitRecordRepository _visitRecordRepository;
        private readonly IMonitoringScheduleSiteRepository _monitoringScheduleSiteRepository;
        private readonly IVisitRecordSiteRepository _visitRecordSiteRepository;
        private readonly ISiteRepository _siteRepository;
        private readonly IMonitoringScheduleSamplePointRepository _monitoringScheduleSamplePointRepository;
        private readonly IVisitRecordSamplePointRepository _visitRecordSamplePointRepository;
        private readonly IMonitoringScheduleLabExportRepository _monitoringScheduleLabExportRepository;
        private readonly IVisitRecordLabExportRepository _visitRecordLabExportRepository;

        public VisitRecordLabExportManager(
            IMonitoringScheduleOptionsRepository monitoringScheduleOptionsRepository,
            IMonitoringScheduleRepository monitoringScheduleRepository,
            IVisitRecordRepository visitRecordRepository,
            IMonitoringScheduleSiteRepository monitoringScheduleSiteRepository,
            IVisitRecordSiteRepository visitRecordSiteRepository,
            ISiteRepository siteRepository,
            IMonitoringScheduleSamplePointRepository monitoringScheduleSamplePointRepository,
            IVisitRecordSamplePointRepository visitRecordSamplePointRepository,
            IMonitoringScheduleLabExportRepository monitoringScheduleLabExportRepository,
            IVisitRecordLabExportRepository visitRecordLabExportRepository)
        {
            _monitoringScheduleOptionsRepository = monitoringScheduleOptionsRepository;
            _monitoringScheduleRepository = monitoringScheduleRepository;
            _visitRecordRepository = visitRecordRepository;
            _monitoringScheduleSiteRepository = monitoringScheduleSiteRepository;
            _visitRecordSiteRepository = visitRecordSiteRepository;
            _siteRepository = siteRepository;
            _monitoringScheduleSamplePointRepository = monitoringScheduleSamplePointRepository;
            _visitRecordSamplePointRepository = visitRecordSamplePointRepository;
            _monitoringScheduleLabExportRepository = monitoringScheduleLabExportRepository;
            _visitRecordLabExportRepository = visitRecordLabExportRepository;
        }

        /// <summary>
        /// Exports one existing visit record as a single job. IsFuture is fixed to false, so
        /// samples and measures come from the visit record repositories.
        /// PopulateFromVisitRecordAsync fills the flags, project number, matrix and site name from
        /// the record.
        /// </summary>
        public async Task ExportAsync(Stream outputStream, VisitRecord visitRecord)
        {
            // The date falls back from actual to revised planned to planned. If all three are
            // null, every SampleDate element for this job is written empty.
            LaboratoryJob job = new LaboratoryJob()
            {
                ActualDate = visitRecord.ActualDate ?? visitRecord.RevisedPlannedDate ?? visitRecord.PlannedDate,
                IsFuture = false,
                MonitoringScheduleId = visitRecord.MonitoringScheduleId,
                Name = visitRecord.Name,
                VisitRecordId = visitRecord.Id
            };

            await PopulateFromVisitRecordAsync(job, visitRecord).ConfigureAwait(false);
            await GenerateExportAsync(outputStream, new List<LaboratoryJob>() { job }).ConfigureAwait(false);
        }

        /// <summary>
        /// Exports every job found for the date range. GetJobsAsync explains how
        /// modeOrMonitoringScheduleId selects the schedules.
        /// </summary>
        public async Task ExportAsync(Stream outputStream, DateTime fromDate, DateTime toDate, int modeOrMonitoringScheduleId, int dataSourceId, UserPrincipalities userPrincipalities)
        {
            IEnumerable<LaboratoryJob> jobs = await GetJobsAsync(fromDate, toDate, modeOrMonitoringScheduleId, dataSourceId, userPrincipalities).ConfigureAwait(false);

            await GenerateExportAsync(outputStream, jobs).ConfigureAwait(false);
        }

        /// <summary>
        /// The options are read once and shared by the header and every ungrouped-variables group.
        /// WriteStartDocument is never called, so the output begins directly with the
        /// RegistrationImport element and has no XML declaration.
        /// </summary>
        private async Task GenerateExportAsync(Stream outputStream, IEnumerable<LaboratoryJob> jobs)
        {
            MonitoringScheduleOptions options = await _monitoringScheduleOptionsRepository.GetAsync().ConfigureAwait(false);
            XmlWriter writer = new XmlTextWriter(outputStream, Encoding.UTF8);

            writer.WriteStartElement("RegistrationImport");
            WriteHeader(writer, options);
            await WriteJobsAsync(writer, jobs, options).ConfigureAwait(false);
            writer.WriteEndElement();
            // Flush pushes the buffered output into outputStream. The writer is not disposed, so
            // the stream stays open and remains the caller's to close.
            writer.Flush();
        }

        /// <summary>
        /// VersionNo is the constant "1.0", and CustomerName comes from options.Client.
        /// </summary>
        private void WriteHeader(XmlWriter writer, MonitoringScheduleOptions options)
        {
            writer.WriteStartElement("VersionNo");
            writer.WriteValue("1.0");
            writer.WriteEndElement();
            writer.WriteStartElement("CustomerName");
            writer.WriteValue(options.Client);
            writer.WriteEndElement();
        }

        private async Task WriteJobsAsync(XmlWriter writer, IEnumerable<LaboratoryJob> jobs, MonitoringScheduleOptions options)
        {
            writer.WriteStartElement("JobCollection");
            // jobs is enumerated once here for the count and again by the loop, so the sequence
            // must yield the same items both times. Both callers pass lists.
            writer.WriteAttributeString("JobCount", jobs.Count().ToString(CultureInfo.InvariantCulture));

            foreach (LaboratoryJob job in jobs)
            {
                writer.WriteStartElement("Job");

                writer.WriteStartElement("JobType");
                writer.WriteValue("Prereg");
                writer.WriteEndElement();

                writer.WriteStartElement("JobName");
                // JobName carries the site name (a site's long name or "Multisite"), while
                // JobLocation carries the visit name.
                writer.WriteValue(job.SiteName);
                writer.WriteEndElement();

                writer.WriteStartElement("JobLocation");
                writer.WriteValue(job.Name);
                writer.WriteEndElement();

                writer.WriteStartElement("ProjectNumber");
                writer.WriteValue(job.ProjectNumber);
                writer.WriteEndElement();

                // CustomerInstructions appears only for fast-track jobs. For other jobs it is left
                // out, not written empty.
                if (job.IsFastTrack)
                {
                    writer.WriteStartElement("CustomerInstructions");
                    writer.WriteValue("Fasttrack");
                    writer.WriteEndElement();
                }

                await WriteSamplesAsync(writer, job, options).ConfigureAwait(false);

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        private async Task WriteSamplesAsync(XmlWriter writer, LaboratoryJob job, MonitoringScheduleOptions options)
        {
            // Sample numbers restart at 1 for each job. GetSamplesAsync returns a lazy projection,
            // so Count and the loop each run it again over the same sample points and get the same
            // numbers.
            IEnumerable<LaboratorySample> samples = await GetSamplesAsync(job).ConfigureAwait(false);

            writer.WriteStartElement("SampleCollection");
            writer.WriteAttributeString("SampleCount", samples.Count().ToString(CultureInfo.InvariantCulture));

            foreach (LaboratorySample sample in samples)
            {
                writer.WriteStartElement("Sample");

                writer.WriteStartElement("SampleNumber");
                writer.WriteValue(sample.SampleNumber);
                writer.WriteEndElement();

                writer.WriteStartElement("SampleDescription");
                writer.WriteValue(sample.Name);
                writer.WriteEndElement();

                writer.WriteStartElement("SampleDate");
                // Every sample in a job shares the job's date, formatted as yyyy-MM-dd with the
                // invariant culture so the locale cannot change the digits or separators.
                if (job.ActualDate.HasValue)
                {
                    writer.WriteValue(job.ActualDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                }
                writer.WriteEndElement();

                writer.WriteStartElement("SampleMatrix");
                writer.WriteValue(job.SampleMatrix);
                writer.WriteEndElement();

                writer.WriteStartElement("Hazardous");
                // Hazardous is a job-level flag, written as Y or N on every sample.
                writer.WriteValue(job.IsHazardous ? "Y" : "N");
                writer.WriteEndElement();

                await WriteAnalysisAsync(writer, job, sample, options).ConfigureAwait(false);

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        private async Task WriteAnalysisAsync(XmlWriter writer, LaboratoryJob job, LaboratorySample sample, MonitoringScheduleOptions options)
        {
            IEnumerable<LaboratoryMeasure> measures = await GetMeasuresAsync(job, sample).ConfigureAwait(false);
            // GroupCount is one group per non-variable measure, plus one shared group if any
            // variable measures exist. For example, measure A with another type and measures B and
            // C of type VARIA give 1 + 1 = 2 groups, and the shared group gets a DetCount of 2.
            int numberOfGroups = measures.Count(m => m.ObjectType != _variableObjectType);
            int numberOfUngroupedMeasures = measures.Count(x => x.ObjectType == _variableObjectType);

            if (numberOfUngroupedMeasures > 0)
            {
                numberOfGroups++;
            }

            writer.WriteStartElement("Analysis");
            writer.WriteStartElement("GroupCollection");
            writer.WriteAttributeString("GroupCount", numberOfGroups.ToString(CultureInfo.InvariantCulture));

            // A group for a non-variable measure carries only its name and has no DetCollection.
            foreach (LaboratoryMeasure measure in measures.Where(x => x.ObjectType != _variableObjectType))
            {
                writer.WriteStartElement("Group");
                writer.WriteStartElement("GroupName");
                writer.WriteValue(measure.Name);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            // The shared group is named from options.UngroupedVariablesName. Each variable
            // measure's name becomes a Det value inside it, in the order the repository returned
            // them.
            if (numberOfUngroupedMeasures > 0)
            {
                writer.WriteStartElement("Group");
                writer.WriteStartElement("GroupName");
                writer.WriteValue(options.UngroupedVariablesName);
                writer.WriteEndElement();
                writer.WriteStartElement("DetCollection");
                writer.WriteAttributeString("DetCount", numberOfUngroupedMeasures.ToString(CultureInfo.InvariantCulture));

                foreach (LaboratoryMeasure measure in measures.Where(x => x.ObjectType == _variableObjectType))
                {
                    writer.WriteStartElement("Det");
                    writer.WriteValue(measure.Name);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            // These close GroupCollection and then Analysis, matching the two elements opened
            // before the group loop.
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        /// <summary>
        /// A positive modeOrMonitoringScheduleId is treated as one schedule id. Zero or a negative
        /// value is passed on as a mode, and the schedules it matches are filtered by dataSourceId
        /// and userPrincipalities; the schedule-id branch ignores both. Jobs keep the order of the
        /// schedules, then of the predictions within each schedule.
        /// </summary>
        private async Task<IEnumerable<LaboratoryJob>> GetJobsAsync(DateTime fromDate, DateTime toDate, int modeOrMonitoringScheduleId, int dataSourceId, UserPrincipalities userPrincipalities)
        {
            List<LaboratoryJob> jobs = new List<LaboratoryJob>();

            if (modeOrMonitoringScheduleId > 0)
            {
                int monitoringScheduleId = modeOrMonitoringScheduleId;
                IEnumerable<PredictedVisitRecord> predictions = await _visitRecordRepository.GetPredictedAsync(monitoringScheduleId, fromDate, toDate).ConfigureAwait(false);

                jobs.AddRange(await BuildJobsAsync(monitoringScheduleId, predictions).ConfigureAwait(false));
            }
            else
            {
                int mode = modeOrMonitoringScheduleId;
                IEnumerable<int> monitoringScheduleIds = await _monitoringScheduleRepository.GetByModeAsync(mode, dataSourceId, userPrincipalities).ConfigureAwait(false);

                // ToList materialises the ids before the loop starts awaiting further repository
                // calls.
                foreach (int monitoringScheduleId in monitoringScheduleIds.ToList())
                {
                    IEnumerable<PredictedVisitRecord> predictions = await _visitRecordRepository.GetPredictedByModeAsync(monitoringScheduleId, fromDate, toDate, mode).ConfigureAwait(false);

                    jobs.AddRange(await BuildJobsAsync(monitoringScheduleId, predictions).ConfigureAwait(false));
                }
            }

            return jobs;
        }

        /// <summary>
        /// With no predictions, this returns an empty list without loading the schedule. Otherwise
        /// the schedule's flags, project number, matrix and site name are applied to every
        /// prediction first. For predictions tied to an existing visit record, those values are
        /// then overwritten from that record.
        /// </summary>
        private async Task<IEnumerable<LaboratoryJob>> BuildJobsAsync(int monitoringScheduleId, IEnumerable<PredictedVisitRecord> predictions)
        {
            List<LaboratoryJob> jobs = new List<LaboratoryJob>();

            if (predictions.Any())
            {
                MonitoringSchedule monitoringSchedule = await _monitoringScheduleRepository.GetAsync(monitoringScheduleId).ConfigureAwait(false);
                IEnumerable<InheritedItem> monitoringScheduleSiteIds = await _monitoringScheduleSiteRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false);
                // "Multisite" is kept when the schedule has no sites as well as when it has
                // several. Only exactly one site yields its LongName.
                string monitoringScheduleSite = "Multisite";

                if (monitoringScheduleSiteIds.Count() == 1)
                {
                    Domain.Sites.Site monitoringScheduleSiteEntity = await _siteRepository.GetAsync(monitoringScheduleSiteIds.First().Id).ConfigureAwait(false);
                    monitoringScheduleSite = monitoringScheduleSiteEntity.LongName;
                }

                foreach (PredictedVisitRecord prediction in predictions)
                {
                    // A prediction with VisitRecordId 0 has no stored record, so it becomes a
                    // future job and keeps the schedule-level values.
                    LaboratoryJob job = new LaboratoryJob()
                    {
                        ActualDate = prediction.ActualDate ?? prediction.RevisedPlannedDate ?? prediction.PlannedDate,
                        MonitoringScheduleId = prediction.MonitoringScheduleId,
                        VisitRecordId = prediction.VisitRecordId,
                        Name = prediction.Name,
                        IsFuture = prediction.VisitRecordId == 0,
                        IsFastTrack = monitoringSchedule.FastTrack,
                        IsHazardous = monitoringSchedule.Hazardous,
                        ProjectNumber = monitoringSchedule.ProjectNumber,
                        SampleMatrix = monitoringSchedule.SampleMatrix,
                        SiteName = monitoringScheduleSite
                    };

                    if (!job.IsFuture)
                    {
                        // Each existing visit record is loaded with its own call, one per
                        // prediction, before its values replace the schedule's.
                        VisitRecord visitRecord = await _visitRecordRepository.GetAsync(prediction.VisitRecordId).ConfigureAwait(false);

                        await PopulateFromVisitRecordAsync(job, visitRecord).ConfigureAwait(false);
                    }

                    jobs.Add(job);
                }
            }

            return jobs;
        }

        /// <summary>
        /// Future jobs list the schedule's sample points, and other jobs list the visit record's.
        /// Keys become SamplePointId and values become the description. SampleNumber is the 1-based
        /// position, so three points are numbered 1, 2 and 3 in the order the repository returns
        /// them.
        /// </summary>
        private async Task<IEnumerable<LaboratorySample>> GetSamplesAsync(LaboratoryJob job)
        {
            IEnumerable<KeyValuePair<int, string>> samplePoints;

            if (job.IsFuture)
            {
                samplePoints = await _monitoringScheduleSamplePointRepository.GetForAsync(job.MonitoringScheduleId).ConfigureAwait(false);
            }
            else
            {
                samplePoints = await _visitRecordSamplePointRepository.GetForAsync(job.VisitRecordId).ConfigureAwait(false);
            }

            return samplePoints.Select((x, index) => new LaboratorySample()
            {
                Name = x.Value,
                SamplePointId = x.Key,
                SampleNumber = index + 1
            });
        }

        /// <summary>
        /// Uses the same future/existing split as GetSamplesAsync. The lookup key is the schedule
        /// id or the visit record id, paired with the sample's SamplePointId.
        /// </summary>
        private async Task<IEnumerable<LaboratoryMeasure>> GetMeasuresAsync(LaboratoryJob job, LaboratorySample sample)
        {
            if (job.IsFuture)
            {
                return await _monitoringScheduleLabExportRepository.GetLaboratoryMeasuresAsync(job.MonitoringScheduleId, sample.SamplePointId).ConfigureAwait(false);
            }

            return await _visitRecordLabExportRepository.GetLaboratoryMeasuresAsync(job.VisitRecordId, sample.SamplePointId).ConfigureAwait(false);
        }

        /// <summary>
        /// Replaces the flags, project number and matrix with the visit record's values.
        /// job.VisitRecordId must already be set before this is called, because the site lookup
        /// uses it rather than the record passed in.
        /// </summary>
        private async Task PopulateFromVisitRecordAsync(LaboratoryJob job, VisitRecord visitRecord)
        {
            job.IsFastTrack = visitRecord.IsFastTrack;
            job.IsHazardous = visitRecord.IsHazardous;
            job.ProjectNumber = visitRecord.ProjectNumber;
            job.SampleMatrix = visitRecord.SampleMatrix;

            IEnumerable<int> siteIds = await _visitRecordSiteRepository.GetForAsync(job.VisitRecordId).ConfigureAwait(false);

            // As in BuildJobsAsync, only exactly one site yields its LongName. No sites, or
            // several, give "Multisite".
            if (siteIds.Count() == 1)
            {
                Domain.Sites.Site site = await _siteRepository.GetAsync(siteIds.First()).ConfigureAwait(false);
                job.SiteName = site.LongName;
            }
            else
            {
                job.SiteName = "Multisite";
            }
        }
    }
}
