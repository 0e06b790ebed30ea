/*
 * Posts e-mail account settings with an empty outgoing password and a "copy" form field to a
 * controller that sees one client database, Id 1. That database's options repository hands out a
 * single shared options object whose password is "stored". The test expects a redirect, with that
 * object taking the posted account name while keeping its password.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Primitives;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.PrinoNex.Controllers.Emails;
using RENBEBEX.PrinoNex.Models.ViewModels.Emails;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>The e-mail processor's account settings post, copied to every client database.</summary>
    public class EmailProcessorAdministrationControllerTests
    {
        [Fact]
        public async Task CopyToDatabases_WithTheOutgoingPasswordLeftEmpty_KeepsEachDatabasesStoredPassword()
        {
            // The same instance is returned for every GetAsync call, so whatever the controller
            // writes into it can be checked afterwards.
            var stored = new EmailAccountOptions { Password = "stored" };
            // Any other call on the options repository, such as a save, just completes.
            var options = Fake<IEmailAccountOptionsRepository>.Create((m, a) => m.Name == "GetAsync" ? Task.FromResult(stored) : Task.CompletedTask);
            // The last argument maps a database id to its options repository; here every id gets
            // the same one.
            var controller = new EmailProcessorAdministrationController(
                Fake<IEmailAccountSettingsRepository>.Create((m, a) => Task.CompletedTask), null,
                Fake<IDataDatabaseRepository>.Create((m, a) => Task.FromResult<IEnumerable<Database>>(new[] { new Database { Id = 1 } })),
                id => options);
            var http = new DefaultHttpContext();
            // The posted form carries the "copy" field with value "Copy", the case the test name
            // describes.
            http.Request.Form = new FormCollection(new Dictionary<string, StringValues> { ["copy"] = "Copy" });
            controller.ControllerContext = new ControllerContext { HttpContext = http };

            var result = await controller.AccountSettingsAsync(new EmailProcessorSettingsViewModel
            {
                AccountSettings = new AccountSettings { OutgoingAuthentication = EmailAuthentication.PlainText, OutgoingAccountName = "smtp-user", OutgoingPassword = "" }
            });

            Assert.IsType<RedirectToActionResult>(result);
            // The account name comes from the post, and the password stays "stored" because the
            // posted one is empty.
            Assert.Equal(("smtp-user", "stored"), (stored.AccountName, stored.Password));
        }
    }
}
