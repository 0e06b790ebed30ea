using System.Collections.Concurrent;

namespace RENBEBEX.MPService.Domain.Configuration;

/// <summary>
/// Configuration settings passed from command line.
/// </summary>
public class ConfigurationSettings
{
    /// <summary>
    /// Gets a value indicating whether this instance is https.
    /// </summary>
    public bool IsHttps { get; set; }

    /// <summary>
    /// The urls this service will listen on.
    /// </summary>
    public ICollection<string> Urls { get; } = new List<string>();

    /// <summary>
    /// Gets the name of the secret configuration file containing database connection strings.
    /// </summary>
    private static string SecretConfigFileName => @"appsettings.secret.json";

    /// <summary>
    /// Gets the name of the keys folder.
    /// </summary>
    private static string KeysFolder => @"keys";

    /// <summary>
    /// Gets the current directory where the application is executing.
    /// </summary>
    private static string CurrentDirectory => Directory.GetParent(typeof(ConfigurationSettings).Assembly.Location)!.FullName;

    /// <summary>
    /// Gets the databases to be managed by this application.
    /// </summary>
    public IReadOnlyCollection<ConnectionString> Databases => _connectionStrings;

    /// <summary>
    /// Gets the application name. This is a constant value only used to identify the application.
    /// </summary>
    public static string AppName => "B2DDB754-7A66-4520-871C-729E8A656549";

    /// <summary>
    /// Gets the full path to the secret configuration file containing database details.
    /// </summary>
    public static string ConfigFileFullPath => Path.Combine(CurrentDirectory, SecretConfigFileName);

    /// <summary>
    /// Gets the keys folder path.
    /// </summary>
    public static string KeysFolderPath => Path.Combine(CurrentDirectory, KeysFolder);

    /// <summary>
    /// Gets the Anti Forgery cookie name.
    /// </summary>
    public static string AntiForgeryCookie => "SERVICE-AF-TOKEN";

    /// <summary>
    /// Gets the XSRF cookie name.
    /// </summary>
    public static string XSRFCookie => "SERVICE-XSRF-TOKEN";

    /// <summary>
    /// Gets the XSRF header name.
    /// </summary>
    public static string XSRFHeader => "X-SERVICE-XSRF-TOKEN";

    /// <summary>
    /// Gets the file importer application name.
    /// </summary>
    public static string FileImporterApplicationName => "FileImporter";

    /// <summary>
    /// Gets the default interval (in minutes) between runs of the Calculation engine(s).
    /// </summary>
    public int CalculatorDefaultIntervalMinutes { get; set; } = 3;

    /// <summary>
    /// Gets the default amount of time (in minutes) that a single Calculator run should wait before timing out.
    /// </summary>
    public int CalculatorDefaultTimeOutMinutes { get; set; } = 120;

    /// <summary>
    /// Validator, monitoring scheduler, logging, task scheduler and email processor settings follow
    /// the calculator pattern: interval then timeout, both in minutes.
    /// </summary>
    public int ValidatorDefaultIntervalMinutes { get; set; } = 3;

    public int ValidatorDefaultTimeOutMinutes { get; set; } = 120;

    public int MonitoringSchedulerDefaultIntervalMinutes { get; set; } = 30;

    public int MonitoringSchedulerDefaultTimeOutMinutes { get; set; } = 120;

    /// <summary>
    /// 1440 minutes is one day between logging runs.
    /// </summary>
    public int LoggingDefaultIntervalMinutes { get; set; } = 1440;

    public int LoggingDefaultTimeOutMinutes { get; set; } = 240;

    public int TaskSchedulerDefaultIntervalMinutes { get; set; } = 30;

    public int TaskSchedulerDefaultTimeOutMinutes { get; set; } = 120;

    /// <summary>
    /// Caps how many scheduled processes may run at once across all databases; imports have their
    /// own separate cap below.
    /// </summary>
    public int MaximumConcurrentProcesses { get; set; } = 10;

    /// <summary>
    /// Gets the maximum number of importer processes which can be run concurrently.
    /// </summary>
    public int MaximumConcurrentImports { get; set; } = 5;

    /// <summary>
    /// Gets the maximum time an individual instance of the importer can run for.
    /// </summary>
    public int FileImportTimeOutMinutes { get; set; } = 120;

    public int EmailProcessorDefaultIntervalMinutes { get; set; } = 5;

    public int EmailProcessorDefaultTimeOutMinutes { get; set; } = 120;

    /// <summary>
    /// These email subjects and body lines are defaults held as settings values.
    /// </summary>
    public string EmailProcessorAlwaysNotifyNoMatchesSubject { get; set; } = @"An email was received which FAILED to match any rules";

    public string EmailProcessorAlwaysNotifyMatchesSubject { get; set; } = @"An email was received which matched rules";

    public string EmailProcessorSenderNoMatchesSubject { get; set; } = @"Your email FAILED to match any rules";

    public string EmailProcessorSenderMatchesSubject { get; set; } = @"Your email matched one or more rules";

    /// <summary>
    /// Body header placeholders are filled in order: {0} sender, {1} subject, {2} when it was sent.
    /// </summary>
    public string EmailProcessorBodyHeader { get; set; } = @"An email was received from {0} with subject '{1}'.  It was sent {2}.";

    public string EmailProcessorBodyNoMatches { get; set; } = @"It matched no rules  Please modify the email and resend.  If the email continues to fail to match any rules, then contact an Administrator for further advice.";

    public string EmailProcessorBodyMatches { get; set; } = @"It matched the following rules :";

    /// <summary>
    /// Gets the maximum age (in days) for a file to remain in the web file repository before it can be deleted.
    /// </summary>
    public int WebFileMaxAgeInDays { get; set; } = 30;

    /// <summary>
    /// Gets the timeout (in minutes) to wait before a scheduled importer run is cancelled.
    /// </summary>
    public int ScheduledImporterTimeOutMinutes { get; set; } = 20;

    /// <summary>
    /// Gets the maximum allowable age of temporary files (like desktop zip files) in days, before they are cleaned up.
    /// </summary>
    public int TemporaryFileAgeInDays { get; set; } = 1;

    /// <summary>
    /// Gets the maximum allowable age of a desktop log file in days, before they are cleaned up.
    /// </summary>
    public int DesktopLogAgeInDays { get; set; } = 30;

    /// <summary>
    /// Adds a connection string to the list of databases.
    /// </summary>
    /// <param name="connectionString">Connection string to add.</param>
    public void AddDatabase(ConnectionString connectionString) => _connectionStrings.Add(connectionString);

    /// <summary>
    /// Clearing and re-adding replaces the whole database list; the ConcurrentBag lets readers
    /// enumerate while it is done.
    /// </summary>
    public void ClearDatabases() => _connectionStrings.Clear();

    /// <summary>
    /// Some internal storage for our collection of connection strings.
    /// </summary>
    private readonly ConcurrentBag<ConnectionString> _connectionStrings = new();
}
