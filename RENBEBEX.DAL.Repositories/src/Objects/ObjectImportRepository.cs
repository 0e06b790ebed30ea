/*
 * Moves object imports between domain objects and stored-procedure calls on the shared context.
 * Each method wraps a synchronous context call in AsyncHelper.Async and, where the call returns
 * rows, maps them to domain types with AutoMapper. AddAsync and UpdateAsync create and change
 * import records through the same save call. Separate calls write individual sample points and
 * variables; each returns a save log and can run as a dry run. Every write passes the desktop user
 * id taken from the caller's UserPrincipalities.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Domain.Enums.Importing;

namespace RENBEBEX.DAL.Repositories.Objects
{
    public class ObjectImportRepository : BaseRepository, IObjectImportRepository
    {
        private readonly IMapper _mapper;

        public ObjectImportRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<ObjectImportListItem>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // Maps the rows into list items, not into full ObjectImport objects.
                var results = Context.GetObjectImports();
                return _mapper.Map<IEnumerable<ObjectImportListItem>>(results);
            });
        }

        public Task<ObjectImport> GetAsync(int id)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetObjectImport(id);
                return _mapper.Map<ObjectImport>(results);
            });
        }

        public Task<int> UpdateAsync(UserPrincipalities userPrincipalities, ObjectImport objectImport)
        {
            // Writes back the import's current state. The ObjectType and ImportStatus enums are
            // sent as their integer values.
            return AsyncHelper.Async(() => Context.SaveObjectImport(objectImport.Id, (int)objectImport.ObjectType, userPrincipalities.GetUpdateDesktopUserId(), objectImport.FileId, objectImport.FinalLog, (int)objectImport.ImportStatus));
        }

        public Task<int> AddAsync(UserPrincipalities userPrincipalities, int fileId, ObjectType objectType)
        {
            // Uses the same save call as UpdateAsync, but with 0 for the id, no final log and the
            // status fixed to Pending, so every import added here starts out Pending.
            return AsyncHelper.Async(() => Context.SaveObjectImport(0, (int)objectType, userPrincipalities.GetUpdateDesktopUserId(), fileId, null, (int)ImportStatus.Pending));
        }

        public Task<ObjectImportSaveLog> SaveSamplePointAsync(UserPrincipalities userPrincipalities, ObjectImportSamplePoint samplePoint, bool updateAssociations, bool isDryRun)
        {
            return AsyncHelper.Async(() =>
            {
                // Arguments are positional and must stay in the context method's parameter order.
                // The fifteen user-defined slots are looked up by keys 1 to 15. A null value
                // becomes an empty string, only the first entry for a repeated key is used, and
                // keys outside 1 to 15 are never sent.
                var result = Context.SaveObjectImportSamplePoint(
                    samplePoint.SamplePointId,
                    samplePoint.LongName,
                    samplePoint.ShortName,
                    samplePoint.SiteLongName,
                    samplePoint.MainLocX,
                    samplePoint.MainLocY,
                    samplePoint.MainLocZ,
                    samplePoint.SecLocX,
                    samplePoint.SecLocY,
                    samplePoint.SecLocZ,
                    samplePoint.SamplePointTypeId,
                    samplePoint.Comment,
                    samplePoint.ContactId,
                    samplePoint.Projection,
                    samplePoint.Datum,
                    samplePoint.FieldInstruction,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value ?? string.Empty,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value ?? string.Empty,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value ?? string.Empty,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value ?? string.Empty,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value ?? string.Empty,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 6).Value ?? string.Empty,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 7).Value ?? string.Empty,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 8).Value ?? string.Empty,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 9).Value ?? string.Empty,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 10).Value ?? string.Empty,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 11).Value ?? string.Empty,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 12).Value ?? string.Empty,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 13).Value ?? string.Empty,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 14).Value ?? string.Empty,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 15).Value ?? string.Empty,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    updateAssociations,
                    isDryRun
                    );

                // The result of the save call is mapped into the same ObjectImportSaveLog shape
                // whether or not isDryRun was set.
                return _mapper.Map<ObjectImportSaveLog>(result);
            });
        }

        public Task<ObjectImportSaveLog> SaveVariableAsync(UserPrincipalities userPrincipalities, ObjectImportVariable variable, bool isDryRun)
        {
            return AsyncHelper.Async(() =>
            {
                // Follows the same pattern as sample points, but only user-defined keys 1 to 5 are
                // sent and there is no associations flag. The variable type enum goes as its
                // integer value.
                var result = Context.SaveObjectImportVariable(
                    variable.VariableId,
                    variable.LongName,
                    variable.ShortName,
                    variable.LessThanMultiplier,
                    variable.PhysicalMinimum,
                    variable.PhysicalMaximum,
                    variable.UnitName,
                    variable.DecimalPlaces,
                    variable.Comment,
                    variable.CasNumber,
                    (int)variable.VariableType,
                    variable.Colour,
                    variable.FieldInstruction,
                    variable.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value ?? string.Empty,
                    variable.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value ?? string.Empty,
                    variable.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value ?? string.Empty,
                    variable.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value ?? string.Empty,
                    variable.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value ?? string.Empty,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    isDryRun
                    );

                return _mapper.Map<ObjectImportSaveLog>(result);
            });
        }

    }
}
