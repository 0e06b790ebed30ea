namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Reporting
{
    /// <summary>
    /// Defines the capabilities of a repository for working with report setting parameters
    /// </summary>
    public interface IReportSettingParameterRepository
    {
        /// <summary>
        /// Adds one name and value pair to an existing report setting.
        /// </summary>
        Task AddAsync(int reportSettingId, string name, string value);
    }
}
