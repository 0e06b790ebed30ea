using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Managers.Security;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>
    /// Rules of the web's own managers that run before any service or database is asked.
    /// </summary>
    public class WebManagerTests
    {
        [Theory]
        [InlineData("")]
        [InlineData("ABCDEFGHIJK")]
        public async Task OnlineActivation_RefusesACompanyCodeOutsideOneToTenCharacters(string companyCode)
        {
            // The licence and company-code managers are never reached: the code is refused first.
            var result = await new ActivationManager(null, null).ActivateAsync(null, false, null, companyCode);

            Assert.Equal(ActivationStatus.InvalidCompanyCode, result.State);
        }
    }
}
