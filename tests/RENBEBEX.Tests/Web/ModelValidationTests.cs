/*
 * Runs DataAnnotations validation on web models and compares their error messages in order. A
 * second class reads one string from each resource class.
 */
using System.ComponentModel.DataAnnotations;
using RENBEBEX.PrinoNex.Models.Api.DTOs;
using RENBEBEX.PrinoNex.Models.ViewModels.Security;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>Data annotations of the web models, with their messages from the String resources.</summary>
    public class ModelValidationTests
    {
        private static List<string> Errors(object model)
        {
            var results = new List<ValidationResult>();
            // validateAllProperties makes every attribute run, not just [Required]; errors are
            // collected in the list, so the returned bool is not needed.
            Validator.TryValidateObject(model, new ValidationContext(model), results, validateAllProperties: true);
            return results.Select(x => x.ErrorMessage).ToList();
        }

        [Fact]
        public void DashboardSettings_NeedAnIdAndAName()
        {
            // An empty model gives two messages, in that order; setting DashboardId 3 and a name
            // clears both.
            Assert.Equal(["AJAXErrorOccurred", "Dashboard Name required"], Errors(new SaveDashboardSettingsModel()));
            Assert.Empty(Errors(new SaveDashboardSettingsModel { DashboardId = 3, Name = "Site" }));
        }

        [Fact]
        public void SignIn_NeedsUsernameAndPassword()
        {
            Assert.Equal(["Username is required", "Password is required"], Errors(new SignInViewModel()));
        }
    }
}

namespace RENBEBEX.Tests.Web
{
    /// <summary>The designer classes of both resource folders read their embedded .resx.</summary>
    public class StringResourceTests
    {
        [Fact]
        public void BothStringClasses_ReadTheirEmbeddedResources()
        {
            Assert.Equal("Dashboard Name required", RENBEBEX.PrinoNex.App_GlobalResources.String.DashboardNameRequired);

            // The type is looked up by name in the same assembly; throwOnError makes a missing
            // type fail the test instead of returning null.
            Type resources = typeof(RENBEBEX.PrinoNex.App_GlobalResources.String).Assembly.GetType("Resources.String", throwOnError: true);
            // The property is static and non-public, so reflection needs both binding flags.
            object value = resources.GetProperty("AccessDenied", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Assert.Equal("You do not have permission to use EnviroMaster eSDS.", value);
        }
    }
}
