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
        /// Built from the same assembly the programs register, so these maps are the ones the
        /// programs use.
        /// </summary>
        private static readonly AutoMapper.IMapper Mapper = new AutoMapper.MapperConfiguration(cfg => cfg.AddMaps(typeof(RENBEBEX.DAL.Repositories.BaseRepository).Assembly)).CreateMapper();

        // AutoImporterRepository stores AllowDuplicate as do-not-overwrite + commit-partial-duplicate, and ReplaceExisting with clear-duplicates on top.
        [Theory]
        [InlineData(true, false, ImporterDuplicateHandling.AllowDuplicate)]
        [InlineData(true, true, ImporterDuplicateHandling.ReplaceExisting)]
        [InlineData(false, true, ImporterDuplicateHandling.Fail)]
        public void AutoImport_StoredDuplicateFlags_ReadBackAsTheHandlingTheRepositoryWrote(bool doNotOverwrite, bool clearDuplicates, ImporterDuplicateHandling expected)
        {
            // bCommitPartialDuplicate is always true here. doNotOverwrite alone gives
            // AllowDuplicate, adding clearDuplicates gives ReplaceExisting, and clearDuplicates
            // without doNotOverwrite reads as Fail.
            var importer = Mapper.Map<AutoImport>(new AutoImportResult { lDateFormat = 0, bCommitPartialDuplicate = true, bDoNotOverwrite = doNotOverwrite, bClearDuplicates = clearDuplicates });

            Assert.Equal(expected, importer.DuplicateHandling);
        }

        // FactorRepository stores a database-wide factor as "DBASE"; FactorManager adds its all-locations row only for Database.
        [Fact]
        public void Factor_StoredDatabaseCode_ReadsBackAsDatabase()
        {
            // The stored code "DBASE" must map back to LocationObjectType.Database.
            var factor = Mapper.Map<RENBEBEX.BOL.Domain.Calculations.Factor>(new RENBEBEX.DAL.Results.Calculations.FactorResult { sObjectFilter = "DBASE" });

            Assert.Equal(RENBEBEX.BOL.Domain.Enums.Calculations.LocationObjectType.Database, factor.ObjectType);
        }

        [Fact]
        public void CurrentSelectionRow_StatusFilterBits_BecomeTheSelectionStatusFilter()
        {
            // 5 is 1 + 4. It must set Active and Archived and leave Deleted and Unapproved clear.
            var selection = Mapper.Map<Selection>(new sproc_WEB_Selection_CurrentSelectionRow_Result { lStatusFilterID = 5, bIncludeAllDates = true });

            Assert.Equal((true, false, true, false), (selection.StatusFilter.Active, selection.StatusFilter.Deleted, selection.StatusFilter.Archived, selection.StatusFilter.Unapproved));
        }
    }
}
