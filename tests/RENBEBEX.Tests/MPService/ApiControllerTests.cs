using System.Net;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Newtonsoft.Json.Linq;
using RENBEBEX.BOL.Domain.Enums.Databases;
using Microsoft.Extensions.DependencyInjection;
using RENBEBEX.MPService.Domain.Configuration;
using RENBEBEX.MPService.Infrastructure;
using RENBEBEX.MPService.Interfaces.Services.Configuration;
using Xunit;

namespace RENBEBEX.Tests.MPService;

/// <summary>
/// The service started in-process through its own Program.Main (appsettings.json, Startup, workers, hub),
/// in the Production environment it runs in as a service.
/// </summary>
public sealed class ServiceFactory : WebApplicationFactory<Startup>
{
    protected override void ConfigureWebHost(IWebHostBuilder builder) => builder.UseEnvironment("Production");
}

public class ApiControllerTests : IClassFixture<ServiceFactory>
{
    private readonly ServiceFactory _factory;

    public ApiControllerTests(ServiceFactory factory)
    {
        _factory = factory;
    }

    /// <summary>
    /// A GET hands out the antiforgery cookie and the request token (SERVICE-XSRF-TOKEN) that
    /// unsafe calls must echo in the X-SERVICE-XSRF-TOKEN header.
    /// </summary>
    private async Task<HttpClient> CreateClientWithTokenAsync()
    {
        HttpClient client = _factory.CreateClient();
        HttpResponseMessage response = await client.GetAsync("api/uptime");
        // The header looks like "SERVICE-XSRF-TOKEN=abc; path=/". Splitting on ';' keeps
        // "SERVICE-XSRF-TOKEN=abc", and the slice drops the name to leave "abc".
        string token = response.Headers.GetValues("Set-Cookie")
            .First(x => x.StartsWith("SERVICE-XSRF-TOKEN=", StringComparison.Ordinal))
            .Split(';')[0]["SERVICE-XSRF-TOKEN=".Length..];
        // As a default header it goes on every later request from this client.
        client.DefaultRequestHeaders.Add("X-SERVICE-XSRF-TOKEN", token);
        return client;
    }

    [Fact]
    public async Task Uptime_ReturnsTheStartTime()
    {
        DateTime started = await _factory.CreateClient().GetFromJsonAsync<DateTime>("api/uptime");

        // The ten-minute window allows for a fixture started by earlier tests in this class. The
        // value is converted to UTC before comparing.
        Assert.InRange(started.ToUniversalTime(), DateTime.UtcNow.AddMinutes(-10), DateTime.UtcNow);
    }

    [Fact]
    public async Task Databases_AddWithoutSqlServer_ReportsTheConnectionErrorAndIsNotListed()
    {
        HttpClient client = await CreateClientWithTokenAsync();

        HttpResponseMessage response = await client.PostAsJsonAsync("api/databases/setup", new
        {
            database = "MonitorPro",
            displayName = "Local",
            server = "localhost",
            isWinAuth = false,
            username = "sa",
            password = "none"
        });

        // A database that cannot be reached still answers success, with the failure carried in the
        // body.
        response.EnsureSuccessStatusCode();
        JObject result = JObject.Parse(await response.Content.ReadAsStringAsync());
        Assert.Equal(DatabaseStatus.Failed, result["status"]!.ToObject<DatabaseStatus>());
        Assert.Contains("SQL Server", result["message"]!.ToString());
        // The failed database must not be kept in the list.
        Assert.Equal("[]", await client.GetStringAsync("api/databases"));
    }

    /// <summary>
    /// A database kept in appsettings.secret.json (written by the service's own secret store) is
    /// loaded at start and listed with the connection error, though no SQL Server answers.
    /// </summary>
    [Fact]
    public async Task Databases_StoredDatabase_IsListedWithItsConnectionError()
    {
        try
        {
            // The first service writes the secret and is disposed, so the second one starts fresh
            // and loads it.
            using (var writer = new ServiceFactory())
            {
                writer.Services.GetRequiredService<IConfigurationSettingService>().SaveSecrets(
                    [new ConnectionString { Server = "localhost", DatabaseName = "MonitorPro", FriendlyName = "Stored", Username = "sa", Password = "none" }]);
            }
            using var service = new ServiceFactory();
            HttpClient client = service.CreateClient();

            JArray databases = [];
            // Stored databases are loaded in the background. Polling every 250 ms up to 120 times
            // waits about 30 seconds.
            for (int i = 0; i < 120 && databases.Count == 0; i++)
            {
                await Task.Delay(250);
                databases = JArray.Parse(await client.GetStringAsync("api/databases"));
            }

            // The listed name has the form "server / database (friendly name)".
            Assert.Equal("localhost / MonitorPro (Stored)", databases.Single()["name"]!.ToString());
            Assert.Contains("SQL Server", databases.Single()["errorMessage"]!.ToString());
        }
        finally
        {
            // The file is deleted even on failure, so later service starts do not load the stored
            // database.
            File.Delete(ConfigurationSettings.ConfigFileFullPath);
        }
    }

    [Fact]
    public async Task Databases_AddWithoutAntiforgeryToken_IsRefused()
    {
        // This client never fetched a token, so the antiforgery check refuses the post with 400.
        HttpResponseMessage response = await _factory.CreateClient().PostAsJsonAsync("api/databases/setup", new { database = "a", displayName = "a", server = "localhost" });

        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
    }

    [Fact]
    public async Task Importers_WithNoDatabases_ListsNothing()
    {
        HttpClient client = _factory.CreateClient();

        Assert.Equal("[]", await client.GetStringAsync("api/importers"));
        // An unknown database id gives an empty list, not an error.
        Assert.Equal("[]", await client.GetStringAsync($"api/importers/database/{Guid.NewGuid()}"));
    }

    [Fact]
    public async Task Log_VerboseSetting_IsStoredAndRecentActivityAnswers()
    {
        // The test sets verbose back to false at its end, so other tests in the class see it off.
        HttpClient client = await CreateClientWithTokenAsync();

        (await client.PostAsJsonAsync("api/log/verbose", true)).EnsureSuccessStatusCode();

        Assert.True(await client.GetFromJsonAsync<bool>("api/log/verbose"));
        Assert.NotNull(JArray.Parse(await client.GetStringAsync("api/log/recent")));
        (await client.PostAsJsonAsync("api/log/verbose", false)).EnsureSuccessStatusCode();
    }

    [Fact]
    public async Task Log_FilesComeFromTheLogFileTargetAndParseBack()
    {
        HttpClient client = await CreateClientWithTokenAsync();

        string[] files = await client.GetFromJsonAsync<string[]>("api/log/files");
        // The file name is taken from the service's own list, so it is one the service will serve.
        HttpResponseMessage response = await client.PostAsJsonAsync("api/log/files", new { fileName = files[0] });

        Assert.Contains(JArray.Parse(await response.Content.ReadAsStringAsync()), x => x["message"]!.ToString().StartsWith("Checking for", StringComparison.Ordinal));
    }

    [Fact]
    public async Task Log_FileNotInTheList_IsNotServed()
    {
        HttpClient client = await CreateClientWithTokenAsync();

        // A name outside the listed files gets an empty array, never the file's content.
        HttpResponseMessage response = await client.PostAsJsonAsync("api/log/files", new { fileName = "../appsettings.json" });

        Assert.Equal("[]", await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task Processes_QueueForUnknownDatabase_DoesNothing()
    {
        HttpClient client = await CreateClientWithTokenAsync();

        // A queue request for an unknown database still answers success but queues nothing.
        HttpResponseMessage response = await client.PutAsync($"api/processes/database/{Guid.NewGuid()}/process/{Guid.NewGuid()}", null);

        response.EnsureSuccessStatusCode();
        Assert.Equal("[]", await client.GetStringAsync("api/processes"));
    }

    /// <summary>
    /// A SignalR client over long polling: negotiate, handshake, then receive a push.
    /// </summary>
    [Fact]
    public async Task NotificationHub_ClientConnectsAndReceivesPushes()
    {
        HttpClient client = await CreateClientWithTokenAsync();
        HttpResponseMessage negotiate = await client.PostAsync("notify/negotiate?negotiateVersion=1", null);
        // The connectionToken from the version 1 negotiate identifies this long-polling connection
        // on each request.
        string connection = "notify?id=" + JObject.Parse(await negotiate.Content.ReadAsStringAsync())["connectionToken"];

        // The first poll only opens the connection and comes back empty.
        Assert.Equal(string.Empty, await client.GetStringAsync(connection));
        (await client.PostAsync(connection, new StringContent("{\"protocol\":\"json\",\"version\":1}\u001e"))).EnsureSuccessStatusCode();
        // The handshake reply is an empty JSON object ended by the 0x1E record separator.
        Assert.Equal("{}\u001e", await client.GetStringAsync(connection));
        (await client.PostAsJsonAsync("api/log/verbose", false)).EnsureSuccessStatusCode();

        // Changing the verbose setting pushes VerboseUpdatedAsync to hub clients, and the next
        // poll returns it.
        Assert.Contains("\"target\":\"VerboseUpdatedAsync\"", await client.GetStringAsync(connection));
    }
}
