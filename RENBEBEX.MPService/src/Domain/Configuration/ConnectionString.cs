namespace RENBEBEX.MPService.Domain.Configuration;

/// <summary>
/// Contains connection string arguments.
/// </summary>
public class ConnectionString
{
    /// <summary>
    /// Gets or sets the server.
    /// </summary>
    public required string Server { get; set; }

    /// <summary>
    /// Gets or sets the name of the database.
    /// </summary>
    public required string DatabaseName { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this instance use win authentication.
    /// </summary>
    public bool UseWinAuth { get; set; }

    /// <summary>
    /// Gets or sets name of the user.
    /// </summary>
    public string Username { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the password.
    /// </summary>
    public string Password { get; set; } = string.Empty;

    /// <summary>
    /// The friendly name is required on construction even though Database falls back to the
    /// database name when it is empty.
    /// </summary>
    public required string FriendlyName { get; set; }
}
