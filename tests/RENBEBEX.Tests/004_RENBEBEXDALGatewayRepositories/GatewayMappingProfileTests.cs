using AutoMapper;
using Xunit;

namespace RENBEBEX.Tests.GatewayRepositories
{
    public class GatewayMappingProfileTests
    {
        // The service and the web app scan the repository assembly for its profiles (AddAutoMapper(..., assembly)).
        [Fact]
        public void ProfilesOfTheGatewayRepositoryAssemblyAreValid()
        {
            var configuration = new MapperConfiguration(cfg => cfg.AddMaps(typeof(RENBEBEX.DAL.Gateway.Repositories.Mappings.BaseAlriViobaseProfile).Assembly));

            configuration.AssertConfigurationIsValid();
        }
    }
}
