/*
 * Checks the AutoMapper profiles that turn stored procedure results into domain objects. They
 * merge the three stored duplicate flags of an auto import into one DuplicateHandling value, a
 * stored factor code into a location type, and a status filter number into selection flags. One
 * test runs AutoImporterRepository against ScriptedServer and feeds the flags it saved back
 * through the mapper.
 */
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.DAL.Results.Importers;
using RENBEBEX.DAL.Results.Selections;
using Xunit;

namespace RENBEBEX.Tests.DataRepositories
{
    public class ImporterAndSelectionProfileTests
    {
        /// <summary>
        /// Loads every profile in the assembly that holds BaseRepository, and one mapper is shared
        /// by all tests in the class.
        /// </summary>
        private static readonly AutoMapper.IMapper Mapper = new AutoMapper.MapperConfiguration(cfg => cfg.AddMaps(typeof(RENBEBEX.DAL.Repositories.BaseRepository).Assembly)).CreateMapper();

        // AutoImporterRepository stores AllowDuplicate as do-not-overwrite + commit-partial-duplicate, and ReplaceExisting with clear-duplicates on top.
        [Theory]
        [InlineData(true, false, ImporterDuplicateHandling.AllowDuplicate)]
        [InlineData(true, true, ImporterDuplicateHandling.ReplaceExisting)]
        [InlineData(false, true, ImporterDuplicateHandling.Fail)]
        public void AutoImport_StoredDuplicateFlags_ReadBackAsTheHandlingTheRepositoryWrote(bool doNotOverwrite, bool clearDuplicates, ImporterDuplicateHandling expected)
        {
            // bCommitPartialDuplicate is true in each case and only the other two flags vary; for
            // example, true and true read back as ReplaceExisting, while false and true read back
            // as Fail.
            var importer = Mapper.Map<AutoImport>(new AutoImportResult { lDateFormat = 0, bCommitPartialDuplicate = true, bDoNotOverwrite = doNotOverwrite, bClearDuplicates = clearDuplicates });

            Assert.Equal(expected, importer.DuplicateHandling);
        }

        // A new importer set to Fail is stored with the flags an update stores for it, and is read back as Fail.
        [Fact]
        public async Task AutoImport_AddedWithFail_StoresTheUpdateFlags_AndReadsBackAsFail()
        {
            var server = new ScriptedServer();
            using var context = new RENBEBEX.DAL.DataDBContext(server.Options<RENBEBEX.DAL.DataDBContext>(), 3);
            // Scripts the load procedure to return an import with id 4.
            server.Answer("usp_AutoImport_Load", ScriptedServer.RowsOf<AutoImportResult>(context, new Dictionary<string, object> { ["lAutoImportID"] = 4 }));
            var repository = new RENBEBEX.DAL.Repositories.Importers.AutoImporterRepository(new Lazy<RENBEBEX.DAL.DataDBContext>(context), Mapper);
            // A user whose role for database 3, the context's id, is Admin.
            var user = new RENBEBEX.BOL.Domain.Users.UserPrincipalities(new RENBEBEX.BOL.Domain.Users.GatewayUser { Id = Guid.NewGuid(), Username = "anna" }, [], new Dictionary<int, RENBEBEX.BOL.Domain.Security.UserRole> { [3] = new() { RoleName = "Admin" } }, 12, false);

            await repository.AddAsync(new AutoImport { Name = "Flow", DuplicateHandling = ImporterDuplicateHandling.Fail }, null, user);
            await repository.UpdateAsync(new AutoImport { Id = 4, Name = "Flow", DuplicateHandling = ImporterDuplicateHandling.Fail }, user);

            // Keeps the save calls in order, add first and update second, and reads three of their
            // positional parameters as booleans.
            var saves = server.Commands.Where(x => x.Text.StartsWith("dbo.usp_AutoImport_Save")).Select(x => ((bool)x.Values[36], (bool)x.Values[45], (bool)x.Values[52])).ToList();
            // Feeds the add's flags back through the mapper, with Item1 as do-not-overwrite, Item2
            // as clear-duplicates and Item3 as commit-partial-duplicate.
            var added = Mapper.Map<AutoImport>(new AutoImportResult { lDateFormat = 0, bDoNotOverwrite = saves[0].Item1, bClearDuplicates = saves[0].Item2, bCommitPartialDuplicate = saves[0].Item3 });
            // One tuple check: the add saved the same flags as the update, and those flags read
            // back as Fail.
            Assert.Equal((saves[1], ImporterDuplicateHandling.Fail), (saves[0], added.DuplicateHandling));
        }

        // FactorRepository stores a database-wide factor as "DBASE"; FactorManager adds its all-locations row only for Database.
        [Fact]
        public void Factor_StoredDatabaseCode_ReadsBackAsDatabase()
        {
            var factor = Mapper.Map<RENBEBEX.BOL.Domain.Calculations.Factor>(new RENBEBEX.DAL.Results.Calculations.FactorResult { sObjectFilter = "DBASE" });

            Assert.Equal(RENBEBEX.BOL.Domain.Enums.Calculations.LocationObjectType.Database, factor.ObjectType);
        }

        [Fact]
        public void CurrentSelectionRow_StatusFilterBits_BecomeTheSelectionStatusFilter()
        {
            // 5 is binary 101, so the first and third flags are set, and the assertion expects
            // Active and Archived true, Deleted and Unapproved false.
            var selection = Mapper.Map<Selection>(new sproc_WEB_Selection_CurrentSelectionRow_Result { lStatusFilterID = 5, bIncludeAllDates = true });

            Assert.Equal((true, false, true, false), (selection.StatusFilter.Active, selection.StatusFilter.Deleted, selection.StatusFilter.Archived, selection.StatusFilter.Unapproved));
        }
    }
}
