using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.ObjectLog;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Objects
{
    /// <summary>
    /// Repository interface for managing object audit log entries.
    /// </summary>
    public interface IObjectLogRepository
    {
        /// <summary>
        /// Retrieves a paginated list of audit log entries matching the specified criteria.
        /// </summary>
        /// <param name="startDate">The start date for filtering log entries.</param>
        /// <param name="endDate">The end date for filtering log entries.</param>
        /// <param name="objectType">Optional object type filter.</param>
        /// <param name="logEntryType">Optional log entry type filter.</param>
        /// <param name="userId">Optional user ID filter.</param>
        /// <param name="startRow">The starting row number for pagination.</param>
        /// <param name="endRow">The ending row number for pagination.</param>
        /// <returns>A paginated audit log result containing matching entries.</returns>
        Task<ObjectAuditLogPage> GetLogPagedAsync(DateTime startDate, DateTime endDate, 
            ObjectType ? objectType, LogEntryType? logEntryType, int? userId, long startRow, long endRow);

        /// <summary>
        /// Retrieves all active object types that have log entries.
        /// </summary>
        /// <returns>A collection of object type ID and name pairs.</returns>
        Task<IEnumerable<KeyValuePair<int, string>>> GetActiveObjectTypesAsync();
        
        /// <summary>
        /// Adds a new object log entry to the database.
        /// </summary>
        /// <param name="objectType">The type of object being logged.</param>
        /// <param name="objectId">The identifier of the specific object instance.</param>
        /// <param name="logEntryType">The type of log entry (Add, Update, Delete, etc.).</param>
        /// <param name="userPrincipalities">The user context information.</param>
        Task AddAsync(ObjectType objectType, long objectId, LogEntryType logEntryType, UserPrincipalities userPrincipalities);
    }
}
