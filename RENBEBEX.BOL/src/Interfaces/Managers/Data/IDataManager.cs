using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Variables;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using VariableType = RENBEBEX.BOL.Domain.Enums.Variables.VariableType;

namespace RENBEBEX.BOL.Interfaces.Managers.Data
{
    /// <summary>
    /// Central contract for committing, editing, deleting, restoring and validating sample data
    /// points. Ids for data points are long throughout; ids for lookup entities such as variables
    /// and sample points are int.
    /// </summary>
    public interface IDataManager
    {
        /// <summary>Commit data to data tables</summary>
        /// <param name="dataEntry">Data point to commit</param>
        /// <param name="autoImportId">Optional associated auto-import id (this is used to receive notifications on that autoimport for scheduled importers)</param>
        /// <param name="culture">Culture ID for the date/time of the data point (e.g. en-GB for 15/03/2019) when the UTC timezone is in place. For British Summer Time 15/03/2019 will be calculated as 16/03/2019 in UTC.</param>
        /// <param name="variableType">Variable type of the data point, chosen by the user at the commit stage.</param>
        /// <param name="userPrincipalities">User's security principalities</param>
        /// <returns>If the commit was successful</returns>
        Task<bool> CommitDataAsync(Datum dataEntry, int autoImportId, CultureInfo culture, VariableType variableType, UserPrincipalities userPrincipalities);

        /// <summary>Commit data to data tables</summary>
        /// <param name="userPrincipalities">User's security principalities</param>
        /// <param name="datums">Datums to commit</param>
        /// <param name="autoImportId">Optional associated auto-import id (this is used to receive notifications on that autoimport for scheduled importers)</param>
        /// <param name="selectionId">Selected Sample Selection</param>
        /// <returns>Success and list of draft commits containing duplicate datums</returns>
        Task<Tuple<bool, int>> CommitDataAsync(UserPrincipalities userPrincipalities, IEnumerable<Datum> datums, int autoImportId, int selectionId);

        /// <summary>
        /// Get data points from past visits to the indicated sample point for the given variable
        /// </summary>
        /// <param name="variableId"></param>
        /// <param name="samplePointId"></param>
        /// <param name="limitCount"></param>
        /// <param name="visitDate"></param>
        /// <returns></returns>
        Task<IEnumerable<PreviousReading>> GetPreviousReadingsForVariableInSamplePointAsync(int variableId, int samplePointId, int limitCount, DateTime visitDate);

        /// <summary>
        /// Update a data point
        /// </summary>
        /// <param name="dataPoint"></param>
        /// <param name="userPrincipalities"></param>
        /// <param name="valueWasUpdated"></param>
        /// <param name="onlyCommentWasUpdated"></param>
        /// <returns></returns>
        Task UpdateDataPointAsync(Datum dataPoint, UserPrincipalities userPrincipalities, bool valueWasUpdated, bool onlyCommentWasUpdated);
        
        /// <summary>
        /// Get Data Point History.
        /// </summary>
        /// <param name="dataPointId"></param>
        /// <returns></returns>
        /// <exception cref="KeyNotFoundException"></exception>
        Task<DatumHistory> GetAsync(long dataPointId);

        /// <summary>
        /// Delete a data point.
        /// </summary>
        /// <param name="dataPointId"></param>
        /// <param name="userPrincipalities"></param>
        /// <returns></returns>
        /// <exception cref="KeyNotFoundException"></exception>
        Task DeleteDataPointAsync(long dataPointId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Restore a deleted data point.
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <param name="dataPointId"></param>
        /// <returns></returns>
        /// <exception cref="KeyNotFoundException"></exception>
        Task RestoreAsync(UserPrincipalities userPrincipalities, long dataPointId);

        /// <summary>
        /// Get a variable's validation rules
        /// </summary>
        /// <param name="samplePointId"></param>
        /// <param name="variableId"></param>
        /// <param name="sampleDate"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        Task<VariableValidationRules> GetValidationRulesAsync(int? samplePointId, int? variableId, DateTime? sampleDate, double? value);

        /// <summary>
        /// Get duplicate data point id with given values.
        /// 
        /// Does not check data values (use GetValidationRulesAsync and check if RuleViolated is CompareDuplicate)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="variableId"></param>
        /// <param name="samplePointId"></param>
        /// <param name="sourceId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="sampleTypeId"></param>
        /// <param name="locationX"></param>
        /// <param name="locationY"></param>
        /// <param name="locationZ"></param>
        /// <param name="sampleRef"></param>
        /// <param name="labRef"></param>
        /// <returns></returns>
        Task<long> GetDuplicateDataPointAsync(long id, int variableId, int samplePointId, int sourceId, DateTime startDate, DateTime endDate, int sampleTypeId, double locationX, double locationY, double locationZ, string sampleRef, string labRef);

        /// <summary>
        /// Save bulk edits of existing data points.
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <param name="edits"></param>
        /// <returns></returns>
        Task<bool> SaveBulkEditsAsync(UserPrincipalities userPrincipalities, BulkEdit edits);
    }
}
