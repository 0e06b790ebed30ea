using AutoMapper;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.TableBuilders;
using RENBEBEX.BOL.Domain.TableBuilders;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.DAL.Repositories.Infrastructure;
using RENBEBEX.DAL.Results.TableBuilders;
using RENBEBEX.Tests.GatewayRepositories;
using Xunit;

namespace RENBEBEX.Tests.DataRepositories
{
    public class DataMappingProfileTests
    {
        // The service and the web app register every profile of this assembly (AddAutoMapper(..., typeof(BaseRepository).Assembly)).
        internal static readonly MapperConfiguration Configuration = new(cfg => cfg.AddMaps(typeof(BaseRepository).Assembly));

        [Fact]
        public void Profiles_LoadedLikeThePrograms_HaveNoDuplicateOrUnconvertibleMaps()
        {
            var failures = MappingValidation.FailuresOtherThanUnmappedMembers(Configuration);

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        [Fact]
        public void BothRepositoryAssemblies_LoadedTogetherLikeTheService_HaveNoDuplicateOrUnconvertibleMaps()
        {
            var both = new MapperConfiguration(cfg => cfg.AddMaps(typeof(RENBEBEX.DAL.Gateway.Repositories.BaseRepository).Assembly, typeof(BaseRepository).Assembly));

            var failures = MappingValidation.FailuresOtherThanUnmappedMembers(both);

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        [Fact]
        public void TableBuilderColumn_TypeByte_BecomesColumnType()
        {
            var column = Configuration.CreateMapper().Map<TableBuilderColumn>(new TableBuilderColumnResult { lTableBuilderColumnID = 7, yColumnTypeID = 4, sUserFacingName = "Result" });

            Assert.Equal((7, "Result", ColumnType.Pivot), (column.Id, column.Name, column.ColumnType));
        }

        [Fact]
        public void ThresholdRule_NumericFilterCode_BecomesFilterMode_AndNullComparisonType_BecomesDefault()
        {
            var rule = Configuration.CreateMapper().Map<RENBEBEX.BOL.Domain.Thresholds.ThresholdRule>(new RENBEBEX.DAL.Entities.Thresholds.tblThresholdRule { yNumericFilter = 2, yComparisonType = null });

            Assert.Equal((RENBEBEX.BOL.Domain.Enums.Thresholds.FilterMode.Calculation, default(RENBEBEX.BOL.Domain.Enums.Thresholds.ComparisonType)), (rule.FilterMode, rule.ComparisonType));
        }
    }

    public class DataRepositoryTests
    {
        internal static DataDBContext Context() =>
            new(new DbContextOptionsBuilder<DataDBContext>().UseSqlServer("Server=localhost,1;Database=MP;Connect Timeout=2;TrustServerCertificate=True").Options, 3);

        [Fact]
        public void Dispose_OfAnUnusedRepository_BuildsNoContext()
        {
            var built = false;
            var repository = new ServerCapabilityRepository(new Lazy<DataDBContext>(() => { built = true; return Context(); }));

            repository.Dispose();

            Assert.False(built);
        }

        [Fact]
        public async Task ServerCapability_WithoutServer_ReportsTheMissingServer()
        {
            using var repository = new ServerCapabilityRepository(new Lazy<DataDBContext>(Context));

            await Assert.ThrowsAsync<SqlException>(() => repository.IsAvailableAsync(default(ServerCapability)));
        }
    }
}
