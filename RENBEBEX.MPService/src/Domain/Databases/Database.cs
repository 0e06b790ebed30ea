using System.Collections.Concurrent;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.MPService.Domain.Configuration;
using RENBEBEX.MPService.Domain.Enums.Databases;
using RENBEBEX.MPService.Domain.Importers;
using RENBEBEX.MPService.Domain.Processes;
using Microsoft.Data.SqlClient;

namespace RENBEBEX.MPService.Domain.Databases;

/// <summary>
/// Equality is by server and database name, ignoring case, not by Id; two instances with different
/// Ids can compare equal.
/// </summary>
public class Database : IEquatable<Database>, ICloneable
{
    /// <summary>
    /// Gets the lock for this database.
    /// </summary>
    public SemaphoreSlim Lock { get; } = new(1, 1);

    /// <summary>
    /// Gets or sets the version of the database.
    /// </summary>
    public string Version { get; set; } = string.Empty;

    /// <summary>
    /// Gets the collection of processes related to this database.
    /// </summary>
    public IProducerConsumerCollection<ApplicationProcess> Processes { get; } = new ConcurrentBag<ApplicationProcess>();

    /// <summary>
    /// Gets the collection of linked databases for this database.
    /// </summary>
    public ICollection<Database> LinkedDatabases { get; } = new List<Database>();

    /// <summary>
    /// Gets or sets the error message that applies when the database is in an error state.
    /// </summary>
    public string ErrorMessage { get; set; } = string.Empty;

    /// <summary>
    /// Used as ConnectTimeout in ToSqlConnectionString, so opening a connection waits up to a
    /// minute before failing.
    /// </summary>
    private const int _connectionTimeoutInSeconds = 60;

    /// <summary>
    /// Gets the collection of importers being managed on this database.
    /// </summary>
    public ConcurrentDictionary<int, Importer> Importers { get; } = new();

    /// <summary>
    /// Constructs a new instance of Database.
    /// </summary>
    /// <param name="id">Unique identifier for the new database.</param>
    /// <param name="databaseType">Type of the database - standard or archive.</param>
    /// <param name="server">Server on which the database is hosted.</param>
    /// <param name="databaseName">Name of the database.</param>
    /// <param name="useWinAuth">True to use Windows Authentication to connect to the database; otherwise, false to use inline usernames and passwords.</param>
    /// <param name="username">Username to use to connect to the database.</param>
    /// <param name="password">Password to use to connect to the database.</param>
    public Database(Guid id, DatabaseType databaseType, string server, string databaseName, bool useWinAuth, string username, string password)
    {
        Id = id;
        Server = server;
        UseWinAuth = useWinAuth;
        DatabaseName = databaseName;
        DatabaseType = databaseType;
        Username = username;
        Password = password;
    }

    /// <summary>
    /// Gets the database ID for this database.
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// Gets the server that hosts the database.
    /// </summary>
    public string Server { get; }

    /// <summary>
    /// Gets the underlying database name.
    /// </summary>
    public string DatabaseName { get; }

    /// <summary>
    /// Gets or sets the 'friendly name' for this database.
    /// </summary>
    public string? FriendlyName { get; set; }

    /// <summary>
    /// Indicates if the database uses Windows Authentication; otherwise, false to indicate that the database uses inline usernames and passwords.
    /// </summary>
    public bool UseWinAuth { get; set; }

    /// <summary>
    /// If not using Windows Authentication, this property represents the username to use to connect to the database.
    /// </summary>
    public string Username { get; set; }

    /// <summary>
    /// If not using Windows Authentication, this property represents the password to use to connect to the database.
    /// </summary>
    public string Password { get; set; }

    /// <summary>
    /// Indicates the type of database - archive or standard.
    /// </summary>
    public DatabaseType DatabaseType { get; set; }

    public ConnectionState ConnectionState { get; set; }

    public int InternalId { get; set; }

    /// <summary>
    /// Gets or sets the gateway id.
    /// </summary>
    public Guid? GatewayId { get; set; }

    /// <summary>
    /// Copies personal details - Username / Password / EntityIndex - as well as the version from this database to another.
    /// </summary>
    /// <param name="database">Database to use as a reference when updating.</param>
    /// <returns>True if any changes were made, otherwise, false.</returns>
    public bool UpdateFields(Database database)
    {
        try
        {
            // Lock.Wait is inside the try, so if Wait throws, the finally still calls Release on a
            // semaphore that was never taken.
            Lock.Wait();

            bool shouldSave = false;

            if (UseWinAuth != database.UseWinAuth)
            {
                UseWinAuth = database.UseWinAuth;
                shouldSave = true;
            }

            if (Username != database.Username)
            {
                Username = database.Username;
                shouldSave = true;
            }

            // An empty or null incoming password never overwrites the stored one, so callers can
            // leave the password blank to keep it.
            if (Password != database.Password && !string.IsNullOrEmpty(database.Password))
            {
                Password = database.Password;
                shouldSave = true;
            }

            if(Version != database.Version)
            {
                Version = database.Version;
                shouldSave = true;
            }

            if (ConnectionState != database.ConnectionState)
            {
                ConnectionState = database.ConnectionState;
                shouldSave = true;
            }

            if (ErrorMessage != database.ErrorMessage)
            {
                ErrorMessage = database.ErrorMessage;
                shouldSave = true;
            }

            if (FriendlyName != database.FriendlyName)
            {
                FriendlyName = database.FriendlyName;
                shouldSave = true;
            }

            // Id, Server, DatabaseName, DatabaseType, GatewayId, processes and importers are not
            // copied here.
            if (InternalId != database.InternalId)
            {
                InternalId = database.InternalId;
                shouldSave = true;
            }

            return shouldSave;
        }
        finally
        {
            Lock.Release();
        }
    }

    /// <summary>
    /// Converts a <see cref="Database"/> object into <see cref="DatabaseDetails"/> representation.
    /// </summary>
    /// <returns>New instance of <see cref="DatabaseDetails"/> with values populated from this database.</returns>
    public DatabaseDetails ToDetails() => new()
    {
        Database = DatabaseName,
        IsWinAuth = UseWinAuth,
        Password = Password,
        Server = Server,
        Username = Username,
        DisplayName = string.IsNullOrEmpty(FriendlyName) ? DatabaseName : FriendlyName
    };

    /// <summary>
    /// Null or empty credentials become string.Empty, and a missing friendly name falls back to the
    /// database name.
    /// </summary>
    public ConnectionString ToConnectionString() => new()
    {
        DatabaseName = DatabaseName,
        FriendlyName = string.IsNullOrEmpty(FriendlyName) ? DatabaseName : FriendlyName,
        Server = Server,
        Password = string.IsNullOrEmpty(Password) ? string.Empty : Password,
        Username = string.IsNullOrEmpty(Username) ? string.Empty : Username,
        UseWinAuth = UseWinAuth
    };

    public string ToSqlConnectionString()
    {
        SqlConnectionStringBuilder builder = new()
        {
            ConnectTimeout = _connectionTimeoutInSeconds,
            DataSource = Server,
            InitialCatalog = DatabaseName
        };

        if (UseWinAuth)
        {
            builder.IntegratedSecurity = true;
        }
        else
        {
            builder.UserID = Username;
            builder.Password = Password;
        }

        // Encryption is switched off whatever the server supports.
        builder.Encrypt = false;

        return builder.ToString();
    }

    /// <summary>
    /// Processes is declared as an interface but always holds a ConcurrentBag, so this cast holds
    /// only while that initialiser stays unchanged.
    /// </summary>
    public void ClearProcesses() => ((ConcurrentBag<ApplicationProcess>)Processes).Clear();

    public bool Equals(Database? other)
    {
        if (other is null)
        {
            return false;
        }

        return Server.Equals(other.Server, StringComparison.InvariantCultureIgnoreCase)
            && DatabaseName.Equals(other.DatabaseName, StringComparison.InvariantCultureIgnoreCase);
    }

    public override bool Equals(object? obj) => Equals(obj as Database);

    /// <summary>
    /// Upper-casing both names keeps the hash consistent with the case-insensitive Equals, for
    /// example "srv"/"db" and "SRV"/"DB" hash alike.
    /// </summary>
    public override int GetHashCode() => (Server?.ToUpperInvariant(), DatabaseName?.ToUpperInvariant()).GetHashCode();

    public static bool operator ==(Database? left, Database? right)
    {
        if (left is null && right is null)
        {
            return true;
        }

        if(left is null || right is null)
        {
            return false;
        }

        // The operators compare hash codes rather than calling Equals, so a hash collision would
        // report two different databases as equal.
        return left.GetHashCode() == right.GetHashCode();
    }

    public static bool operator !=(Database? left, Database? right)
    {
        if (left is null && right is null)
        {
            return false;
        }

        if (left is null || right is null)
        {
            return true;
        }

        return left.GetHashCode() != right.GetHashCode();
    }

    public override string ToString() => string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0} / {1}", Server, DatabaseName);

    /// <summary>
    /// Creates a new object that is a copy of the current instance.
    /// </summary>
    /// <returns>
    /// A new object that is a copy of this instance.
    /// </returns>
    public object Clone()
    {
        try
        {
            // Linked databases are cloned recursively, each taking its own lock; a database that
            // links back to itself in a cycle would recurse without end.
            Lock.Wait();

            Database result = new Database(Id, DatabaseType, Server, DatabaseName, UseWinAuth, Username, Password)
            {
                ConnectionState = ConnectionState,
                ErrorMessage = ErrorMessage,
                FriendlyName = FriendlyName,
                GatewayId = GatewayId,
                InternalId = InternalId,
                Version = Version
            };

            foreach (ApplicationProcess x in Processes)
            {
                // Each process and importer is cloned, so changes to the copy do not reach the
                // live objects.
                result.Processes.TryAdd((ApplicationProcess)x.Clone());
            }

            foreach (Importer x in Importers.Values)
            {
                result.Importers.TryAdd(x.Id, (Importer)x.Clone());
            }

            foreach (Database db in LinkedDatabases)
            {
                result.LinkedDatabases.Add((Database)db.Clone());
            }

            return result;
        }
        finally
        {
            Lock.Release();
        }
    }
}
