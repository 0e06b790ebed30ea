namespace RENBEBEX.DAL.Gateway.Interfaces;

/// <summary>
/// This exists to allow firefly-web and firefly-core to set a connection string without gateway needing to have the same settings file
/// a new instance of gateway will always contain the default data gateway if no connection is set
/// </summary>
public interface IGatewayConnectionStringBuilder {
    public string BuildGatewayConnectionStringForEntityFramework(
        string dataSource,
        string database,
        string user,
        string password
    );

    /// <summary>
    /// No user or password; the connection uses Windows authentication.
    /// </summary>
    public string BuildGatewayWinAuthConnectionStringForEntityFramework(
        string dataSource,
        string database
    );
}
