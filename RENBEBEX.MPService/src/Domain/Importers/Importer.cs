using System.Diagnostics;
using System.Text;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Domain.Enums.Processes;

namespace RENBEBEX.MPService.Domain.Importers;

/// <summary>
/// An importer harvests data from source files and places it in the application database.
/// The importer writes its data to a temporary file, rather than to a database.  This application then reads the file
/// and then writes the data to the database.  In this way, we can govern the number of importers which are processing
/// data at any one time.
/// </summary>
public class Importer : ICloneable
{
    /// <summary>
    /// Database identifier that this importer is configured for.
    /// </summary>
    public Guid DatabaseId { get; set; }

    /// <summary>
    /// Importer identifier, unique to the database.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Name of the importer.
    /// </summary>
    public required string Name { get; set; }

    /// <summary>
    /// Name of the location from which to pull files.
    /// </summary>
    public string Location { get; set; }

    /// <summary>
    /// Gets or sets the result of the last importer run.
    /// </summary>
    public RunResult? LastRunResult { get; set; }

    /// <summary>
    /// Gets or sets any details from the last run in the event of failure.
    /// </summary>
    public string LastRunDetails { get; set; }

    /// <summary>
    /// Gets or sets the maximum duration of an importer run.
    /// </summary>
    public int TimeOutInMinutes { get; set; }

    /// <summary>
    /// Gets or sets the count of files to import.
    /// </summary>
    public int FileCount { get; set; }

    /// <summary>
    /// Gets the semaphore for this process.
    /// </summary>
    public SemaphoreSlim Lock { get; } = new SemaphoreSlim(1, 1);

    /// <summary>
    /// Creates the arguments required to start this importer process.
    /// </summary>
    /// <param name="database">Database to which this process applies.</param>
    /// <returns>Process start arguments.</returns>
    public virtual ProcessStartInfo CreateStartArguments(Database database)
    {
        // The importer runs as a separate executable at this fixed install path; nothing here
        // checks that it exists before the process is started.
        const string importerApplication = @"C:\Program Files\Monitor Pro\Monitor-Pro 5\bin\MP5 File Importer.exe";

        ProcessStartInfo processStartInfo = new()
        {
            FileName = importerApplication
        };

        StringBuilder arguments = new();

        // Switches are joined with single spaces and these two values are appended unquoted, so a server or
        // database name containing a space splits into extra arguments.
        arguments.Append("/SERVER=" + database.Server);
        arguments.Append(" /DATABASE=" + database.DatabaseName);

        // Windows Authentication and explicit credentials are exclusive: with /WINAUTH no /USER or
        // /PASSWORD switch is passed.
        if (database.UseWinAuth)
        {
            arguments.Append(" /WINAUTH");
        }
        else
        {
            arguments.Append(" /USER=\"" + database.Username + "\"");
            arguments.Append(" /PASSWORD=\"" + database.Password + "\"");
        }

        // The importer identifies which import to run from this Id, so the Id must match the
        // importer's record in that database.
        arguments.Append(" /AUTOIMPORTID=" + Id);

        processStartInfo.Arguments = arguments.ToString();

        return processStartInfo;
    }

    /// <summary>
    /// Creates a clone, or deep copy, of the object.
    /// </summary>
    /// <returns>Clone image of the object.</returns>
    public object Clone()
    {
        // The Lock semaphore is not copied; the clone gets its own new semaphore, so locking a
        // clone never blocks the original.
        Importer result = new()
        {
            DatabaseId = DatabaseId,
            Id = Id,
            Location = Location,
            Name = Name,
            LastRunDetails = LastRunDetails,
            LastRunResult = LastRunResult,
            TimeOutInMinutes = TimeOutInMinutes,
            FileCount = FileCount
        };

        return result;
    }

    /// <summary>
    /// Updates this process' properties from the supplied process, returning true if any changed were made.
    /// </summary>
    /// <param name="importer">Process containing changed properties.</param>
    /// <returns>True if any changes were made, otherwise; false.</returns>
    public bool Update(Importer importer)
    {
        // DatabaseId, Id and FileCount are never copied by Update, so they keep their current
        // values.
        bool shouldSave = false;

        if (importer.Location != Location)
        {
            Location = importer.Location;
            shouldSave = true;
        }

        if (importer.Name != Name)
        {
            Name = importer.Name;
            shouldSave = true;
        }

        // A null LastRunDetails on the incoming importer means "no news" and never clears the
        // stored details.
        if (importer.LastRunDetails is not null && importer.LastRunDetails != LastRunDetails)
        {
            LastRunDetails = importer.LastRunDetails;
            shouldSave = true;
        }

        // A null LastRunResult is treated the same way, so a stored result cannot be reset to null
        // through Update.
        if (importer.LastRunResult.HasValue && importer.LastRunResult != LastRunResult)
        {
            LastRunResult = importer.LastRunResult;
            shouldSave = true;
        }

        if (importer.TimeOutInMinutes != TimeOutInMinutes)
        {
            TimeOutInMinutes = importer.TimeOutInMinutes;
            shouldSave = true;
        }

        return shouldSave;
    }
}
