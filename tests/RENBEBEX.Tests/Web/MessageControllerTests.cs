/*
 * Builds the item-not-shared page for dataset 5 when the selection lookup returns null. The test
 * checks that the single message names "Administrator" in bold.
 */
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Controllers.Infrastructure;
using RENBEBEX.PrinoNex.Models.ViewModels.Infrastructure;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>The "item not shared" message page.</summary>
    public class MessageControllerTests
    {
        [Fact]
        public async Task ItemNotShared_ForADatasetThatNoLongerExists_ShowsTheMessageWithTheAdministratorAsOwner()
        {
            // Translation returns each key unchanged, except "PleaseAskToShare", which gets a text
            // with a {0} placeholder for the owner.
            var controller = new MessageController(null, Fake<ITranslationService>.Create((m, a) => (string)a[0] == "PleaseAskToShare" ? "Please ask {0} to share it." : (string)a[0]), null, null,
                Fake<ISelectionRepository>.Create((m, a) => Task.FromResult<Selection>(null)), null, null);

            var result = Assert.IsType<ViewResult>(await controller.ItemNotSharedAsync("Dataset", 5));

            Assert.Contains("<strong>Administrator</strong>", Assert.IsType<MessageViewModel>(result.Model).Messages.Single().Message);
        }
    }
}
