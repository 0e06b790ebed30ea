using AutoMapper;
using Xunit;

namespace RENBEBEX.Tests.DataRepositories
{
    public class DataMappingProfileTests
    {
        // The service and the web app scan the repository assembly for its profiles (AddAutoMapper(..., assembly)).
        [Fact]
        public void ProfilesOfTheDataRepositoryAssemblyAreValid()
        {
            var configuration = new MapperConfiguration(cfg => cfg.AddMaps(typeof(RENBEBEX.DAL.Repositories.BaseRepository).Assembly));

            configuration.AssertConfigurationIsValid();
        }
    }
}
