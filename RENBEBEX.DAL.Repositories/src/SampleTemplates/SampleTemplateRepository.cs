/*
 * Reads and writes sample templates and their links to visit records through the context that
 * BaseRepository builds from the lazy DataDBContext. Archive, delete, restore, save and
 * single-template lookups go through named context calls, while listing and visit-record work uses
 * LINQ over the context's sets. Most methods run synchronous work inside AsyncHelper.Async, but
 * GetAllForFieldAsync, GetByNameAsync and GetVisitRecordSampleTemplateByVisitIdAsync use EF Core's
 * async query methods. A visit keeps an ordered list of templates in tblVisitRecord_TestCost and
 * exclusions per sample point and sample type in tblVisitRecord_TestCostExclude, which the include
 * and exclude methods add to and remove from.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Samples;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Results.SampleTemplates;
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.SampleTemplates
{
    public class SampleTemplateRepository : BaseRepository, ISampleTemplateRepository
    {
        #region Private Properties
        /// <summary>
        /// Converts context entities and call results into BOL domain types; the two visit-record
        /// read methods skip it and return tblVisitRecord_TestCost entities as they are.
        /// </summary>
        private readonly IMapper _mapper;
        #endregion Private Properties
        #region Constructor
        public SampleTemplateRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;

        }
        #endregion Constructor
        #region Public Methods

        public Task ArchiveAsync(int sampleTemplateId, UserPrincipalities userPrincipalities)
        {
            // The archive call and the favourites removal run one after the other in the same
            // delegate; RestoreAsync passes the same "DETCD" code to sp_RestoreObject but does not
            // put the template back into favourites.
            return AsyncHelper.Async(() =>
            {
                Context.ArchiveSampleTemplate(sampleTemplateId, userPrincipalities.GetUpdateDesktopUserId());
                Context.RemoveFromFavourites("DETCD", sampleTemplateId);
            });
        }

        public Task DeleteAsync(int sampleTemplateId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.DeleteSampleTemplate(sampleTemplateId, userPrincipalities.GetUpdateDesktopUserId());
                Context.RemoveFromFavourites("DETCD", sampleTemplateId);
            });
        }

        /// <summary>
        /// Returns each template whose Deleted column is false, with its data source loaded; unlike
        /// GetArchivedAsync and GetDeletedAsync this filter ignores StatusId, and the list has no
        /// ordering.
        /// </summary>
        public async Task<IEnumerable<SampleTemplate>> GetAllForFieldAsync()
        {
            var results = await Context.SampleTemplates
                .Include(s => s.DataSource)
                .Where(s => s.Deleted == false).ToListAsync()
                .ConfigureAwait(false);

            foreach (var result in results)
            {
                if (result.DataSource != null && result.DataSource.IsDeleted)
                {
                    // IMPORTANT: Set the deleted data source to null in the domain object that will be returned to the UI, otherwise any
                    // field customer that re-saves the sample template will receive a 'data source does not exist' error and won't be able to save.
                    result.DataSource = null;
                    // SourceId is cleared along with the navigation so the mapped domain object
                    // carries neither the deleted source nor its id.
                    result.SourceId = null;
                }
            }

            return _mapper.Map<IEnumerable<SampleTemplate>>(results);
        }

        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int sampleTemplateId)
        {
            return AsyncHelper.Async<IEnumerable<AssociatedObject>>(() =>
            {
                var results = Context.GetSampleTemplateAssociations(sampleTemplateId);
                return _mapper.Map<IEnumerable<AssociatedObject>>(results);
            });
        }

        public Task<IEnumerable<SampleTemplate>> GetArchivedAsync()
        {
            return AsyncHelper.Async<IEnumerable<SampleTemplate>>(() =>
            {
                // Archived and deleted lists are both picked by StatusId and sorted by name; no
                // match gives an empty sequence.
                var results = Context.SampleTemplates.Where(x => x.StatusId == (int)StatusState.Archived).OrderBy(x => x.Name).ToList();
                return _mapper.Map<IEnumerable<SampleTemplate>>(results);
            });
        }

        public Task<IEnumerable<SampleTemplate>> GetDeletedAsync()
        {
            return AsyncHelper.Async<IEnumerable<SampleTemplate>>(() =>
            {
                var results = Context.SampleTemplates.Where(x => x.StatusId == (int)StatusState.Deleted).OrderBy(x => x.Name).ToList();
                return _mapper.Map<IEnumerable<SampleTemplate>>(results);
            });
        }

        public Task<IEnumerable<tblVisitRecord_TestCost>> GetForVisitAsync(int visitId)
        {
            return AsyncHelper.Async<IEnumerable<tblVisitRecord_TestCost>>(() =>
            {
                // No OrderBy is applied, so callers that need the lOrder sequence must sort the
                // rows themselves.
                return Context.tblVisitRecord_TestCost.Where(x => x.lVisitRecordID == visitId).ToList().AsEnumerable();
            });
        }

        public async Task<tblVisitRecord_TestCost> GetVisitRecordSampleTemplateByVisitIdAsync(int visitId, int sampleTemplateId)
        {
            // Gives null when the visit has no link to this template.
            return await Context.tblVisitRecord_TestCost.Where(x => x.lTestCostID == sampleTemplateId && x.lVisitRecordID == visitId).FirstOrDefaultAsync()
                        .ConfigureAwait(false);
        }

        public Task AddVisitRecordSampleTemplateAsync(int visitId, int sampleTemplateId)
        {
            return AsyncHelper.Async(() =>
            {
                // New links go after the visit's highest lOrder; casting to int? lets Max return
                // null for a visit with no links, which ?? turns into 0, so the first link gets 1
                // and a visit with orders 1, 2 and 5 gets 6.
                var order = Context.tblVisitRecord_TestCost.Where(x => x.lVisitRecordID == visitId).Max(x => (int?)x.lOrder) ?? 0;
                order++;
                var item = new tblVisitRecord_TestCost
                {
                    lVisitRecordID = visitId,
                    lTestCostID = sampleTemplateId,
                    lOrder = order
                };
                Context.tblVisitRecord_TestCost.Add(item);
                Context.SaveChanges();
            });
        }

        public Task ExcludeSampleForVisitRecordAsync(int visitId, int sampleTemplateId, int samplePointId, int sampleTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                // With SpecialRuleId 0 the exclusion is stored under sample type 0 instead of the
                // id passed in.
                var sampleType = Context.SampleTypes.FirstOrDefault(x => x.Id == sampleTypeId);
                if (sampleType.SpecialRuleId == 0)
                {
                    sampleTypeId = 0;
                }

                // The four-id check turns a repeated exclusion into a no-op, and SaveChanges runs
                // only when a row is added.
                if (!Context.tblVisitRecord_TestCostExclude.Any(x => x.lVisitRecordID == visitId
                    && x.lSamplePointID == samplePointId
                    && x.lTestCostID == sampleTemplateId
                    && x.lSampleTypeID == sampleTypeId))
                {
                    var item = new tblVisitRecord_TestCostExclude
                    {
                        lSamplePointID = samplePointId,
                        lSampleTypeID = sampleTypeId,
                        lTestCostID = sampleTemplateId,
                        lVisitRecordID = visitId
                    };
                    Context.tblVisitRecord_TestCostExclude.Add(item);
                    Context.SaveChanges();
                }
            });
        }

        public Task<SampleTemplate> GetByIdAsync(int sampleTemplateId)
        {
            return AsyncHelper.Async<SampleTemplate>(() =>
            {
                var result = Context.GetSampleTemplate(sampleTemplateId);
                return _mapper.Map<SampleTemplate>(result);
            });
        }

        public async Task<SampleTemplate> GetByNameAsync(string name)
        {
            // Trimming lets input with surrounding spaces match the names SaveAsync stores
            // trimmed; a null name stays null.
            name = name?.Trim();

            var results = await Context.SampleTemplates
                 .Include(s => s.DataSource)
                 .Where(x => x.Name == name).FirstOrDefaultAsync()
                 .ConfigureAwait(false);

            return _mapper.Map<SampleTemplate>(results);
        }

        public Task IncludeSampleForVisitRecordAsync(int visitId, int sampleTemplateId, int samplePointId, int sampleTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                // Removes every exclusion row matching all four ids exactly as passed, with no
                // SpecialRuleId lookup, then saves; when nothing matches, nothing is removed.
                Context.tblVisitRecord_TestCostExclude.RemoveRange(Context.tblVisitRecord_TestCostExclude.Where(x =>
                            x.lSamplePointID == samplePointId &&
                            x.lSampleTypeID == sampleTypeId &&
                            x.lVisitRecordID == visitId &&
                            x.lTestCostID == sampleTemplateId
                ));
                Context.SaveChanges();
            });
        }

        public Task RestoreAsync(int sampleTemplateId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.sp_RestoreObject("DETCD", sampleTemplateId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }
        #endregion Public Methods


        public Task<int> SaveAsync(SampleTemplate sampleTemplate, UserPrincipalities userPrincipalities)
        {

            // Commit runs only after SampleTemplateSave returns; if the call throws, Commit is
            // skipped and disposing the transaction rolls it back.
            return AsyncHelper.Async(() =>
            {
                using (var transaction = Context.Database.BeginTransaction())
                {
                    // A template without a data source sends 0, and user-defined values are picked
                    // by keys 1 to 10 in parameter order, so values under any other key are not
                    // saved; the id returned comes from this call.
                    var id = Context.SampleTemplateSave(
                                sampleTemplate.Id,
                                sampleTemplate.Name.Trim(),
                                sampleTemplate.Description,
                                sampleTemplate.DataSource?.Id ?? 0,
                                userPrincipalities.GetUpdateDesktopUserId(),
                                sampleTemplate.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
                                sampleTemplate.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
                                sampleTemplate.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
                                sampleTemplate.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
                                sampleTemplate.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value,
                                sampleTemplate.UserDefinedValues.FirstOrDefault(x => x.Key == 6).Value,
                                sampleTemplate.UserDefinedValues.FirstOrDefault(x => x.Key == 7).Value,
                                sampleTemplate.UserDefinedValues.FirstOrDefault(x => x.Key == 8).Value,
                                sampleTemplate.UserDefinedValues.FirstOrDefault(x => x.Key == 9).Value,
                                sampleTemplate.UserDefinedValues.FirstOrDefault(x => x.Key == 10).Value);
                    transaction.Commit();

                    return id;
                }                
            });
        }
    }
}
