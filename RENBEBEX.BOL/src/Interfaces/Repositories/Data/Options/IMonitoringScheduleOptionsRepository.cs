using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to monitoring schedule options.
    /// </summary>
    public interface IMonitoringScheduleOptionsRepository
    {
        /// <summary>
        /// Gets monitoring schedule options.
        /// </summary>
        /// <returns> The monitoring schedule options. </returns>
        Task<MonitoringScheduleOptions> GetAsync();

        /// <summary>
        /// Updates monitoring schedule options.
        /// </summary>
        /// <param name="options"> Monitoring schedule options to update. </param>
        Task UpdateAsync(MonitoringScheduleOptions options);
    }
}
