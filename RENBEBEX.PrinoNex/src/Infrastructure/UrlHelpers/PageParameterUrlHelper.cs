/*
 * Builds a camel-cased JSON object of page start-up parameters for the current user and returns it
 * as raw HTML for a view to embed. Services come from the global service locator. Each async call
 * is waited on synchronously because the helper returns its result directly.
 */
using System.Text.Json;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.BOL.Services.Infrastructure;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using IRoleChecker = RENBEBEX.BOL.Interfaces.Services.Security.IRoleChecker;

namespace RENBEBEX.PrinoNex.Infrastructure.UrlHelpers;

public static class PageParameterUrlHelper
{
    public static HtmlString GetPageParameters(
        this IUrlHelper urlHelper,
        UserPrincipalities userPrincipalities)
    {
        IRoleChecker roleChecker = ServiceLocator.Current.Create<IRoleChecker>();

        IUserFeatureAccessManager userFeatureAccessManager = ServiceLocator.Current.Create<IUserFeatureAccessManager>();

        var featureAccess = userFeatureAccessManager
            .GetUserFeatureAccessAsync(userPrincipalities.GetUserId()).GetAwaiter().GetResult();

        // These stay 0 when the user has no desktop user id. The database lookup then uses id 0,
        // and dbId falls back to 0 if the lookup returns null.
        int currentSelectionId = 0;
        int temporarySelectionId = 0;
        int currentDatabaseId = 0;

        if (userPrincipalities.GetDesktopUserId() != 0)
        {
            IUserConfigurationManager desktopUserManager = ServiceLocator.Current.Create<IUserConfigurationManager>();

            currentSelectionId = desktopUserManager.GetCurrentSelectionIdAsync(userPrincipalities).GetAwaiter().GetResult();
            temporarySelectionId = desktopUserManager.GetTemporarySelectionIdAsync(userPrincipalities).GetAwaiter().GetResult();

            ISettings userSettings = ServiceLocator.Current.Create<ISettings>();

            currentDatabaseId = userSettings.CurrentDatabaseID.Value;
        }

        ISystemDatabaseRepository systemDatabaseRepository = ServiceLocator.Current.Create<ISystemDatabaseRepository>();

        var database = systemDatabaseRepository.GetDatabase(currentDatabaseId);

        JsonSerializerOptions options = new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase };
        // The output looks like {"desktopUserId":5,"culture":"en-GB","dbId":2,...}. The role is
        // looked up for the current database id, and the passthrough value is written on its own
        // and also passed to GetFeatureCodes.
        string serializedParameters = JsonSerializer.Serialize(new
        {
            desktopUserId = userPrincipalities.GetDesktopUserId(),
            culture = Thread.CurrentThread.CurrentUICulture.Name,
            dbId = database?.Id ?? 0,
            currentSelectionId = currentSelectionId,
            currentRole = roleChecker.GetRoleAtAsync(currentDatabaseId, userPrincipalities.GetUser()).GetAwaiter().GetResult().RoleName,
            temporarySelectionId = temporarySelectionId,
            features = featureAccess.GetFeatureCodes(userPrincipalities.FromPassthrough()),
            passthrough = userPrincipalities.FromPassthrough()
        }, options);

        // HtmlString is not encoded again when rendered, so the JSON appears in the page exactly
        // as serialized.
        return new HtmlString(serializedParameters);
    }
}
