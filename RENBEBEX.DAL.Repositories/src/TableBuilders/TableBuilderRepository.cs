/*
 * Reads, saves, deletes and runs table builders. Builder metadata goes through procedure methods
 * on the shared context and is mapped to domain types by AutoMapper. Report rows are fetched by
 * GetDataAsync over a new SqlConnection built from the context's connection string. Every public
 * method wraps its work in AsyncHelper.Async. List queries pass through ParseToGrouping, which
 * sorts builders into up to four translated groups based on the caller's desktop user id. AddAsync
 * and UpdateAsync share one save procedure and differ only in the id and clone id they send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.TableBuilders;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Repositories.Data.TableBuilders;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.DAL.Results.TableBuilders;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.TableBuilders
{
    public class TableBuilderRepository : BaseRepository, ITableBuilderRepository
    {
        #region CONSTANTS
        /// <summary>
        /// Ids given to the groupings that ParseToGrouping builds, in the order it adds them: own
        /// tables, shared tables, base tables, then other users' tables.
        /// </summary>
        private const int _userTablesId = 1;
        private const int _commonTablesId = 2;
        private const int _baseTablesId = 3;
        private const int _otherUserTablesId = 4;
        #endregion

        #region FIELDS
        private readonly IMapper _mapper;
        private readonly ITranslationService _translationService;
        /// <summary>
        /// Captured once at construction so that GetDataAsync can open its own SqlConnection
        /// outside the context.
        /// </summary>
        private readonly string _connectionString;
        #endregion

        #region CONSTRUCTOR
        public TableBuilderRepository(Lazy<DataDBContext> lazyContext, IMapper mapper, ITranslationService translationService) : base(lazyContext)
        {
            // Setup Fields
            _mapper = mapper;
            _translationService = translationService;
            _connectionString = Context.Database.GetDbConnection().ConnectionString;
        }
        #endregion

        #region ITableBuilderRepository Implementation

        #region READ
        public Task<IEnumerable<TableBuilderGrouping>> GetAllAsync(ObjectType objectType, UserPrincipalities userPrincipalities, bool showInterim)
        {
            return AsyncHelper.Async<IEnumerable<TableBuilderGrouping>>(() =>
            {
                // The object type enum is sent as its int value, and showInterim is passed
                // straight to the procedure.
                var results = Context.GetAllTableBuilders((int)objectType, showInterim);
                return ParseToGrouping(results, userPrincipalities);
            });
        }

        public Task<IEnumerable<TableBuilderGrouping>> GetDrillDownsAsync(ObjectType objectType, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async<IEnumerable<TableBuilderGrouping>>(() =>
            {
                // Drill-down builders are grouped by the same rules as in GetAllAsync.
                var results = Context.GetDrillDownTableBuilders((int)objectType);
                return ParseToGrouping(results, userPrincipalities);
            });
        }

        public Task<TableBuilder> GetAsync(int id)
        {
            return AsyncHelper.Async<TableBuilder>(() =>
            {
                // GetTableBuilder has two overloads: this one reads by id, and GetByNameAsync
                // reads by object type and name.
                var builder = Context.GetTableBuilder(id);
                return _mapper.Map<TableBuilder>(builder);
            });
        }

        public Task<TableBuilder> GetByNameAsync(ObjectType objectType, string name)
        {
            return AsyncHelper.Async<TableBuilder>(() =>
            {
                var results = Context.GetTableBuilder((int)objectType, name);
                return _mapper.Map<TableBuilder>(results);
            });
        }
        #endregion

        #region CREATE
        /// <summary>
        /// Saves a new builder, with cloneTableBuilderId handed to the procedure, and returns the
        /// int the save procedure yields. Name must be non-null because it is trimmed, so " Sales "
        /// is saved as "Sales".
        /// </summary>
        public Task<int> AddAsync(UserPrincipalities userPrincipalities, TableBuilder tableBuilder, int cloneTableBuilderId)
        {
            return AsyncHelper.Async<int>(() =>
            {
                var context = Context;

                // Id 0 is what separates this call from UpdateAsync, which sends the builder's own
                // id.
                int tableId = 0;
                string name = tableBuilder.Name.Trim();
                bool? highlight = tableBuilder.HighlightBreaches;
                bool isCommon = tableBuilder.IsCommon;
                // Enum values are narrowed to byte, so their underlying values must fit in 0 to
                // 255. A null value stays null.
                byte? summType = (byte?)tableBuilder.SummaryType;
                byte? timeseries = (byte?)tableBuilder.TimeSeries;
                bool? supEmpty = tableBuilder.SuppressEmptyColumns;
                // The owner sent is the caller's desktop user id, not a value taken from the
                // builder.
                int userId = userPrincipalities.GetDesktopUserId();

                return context.SaveTableBuilder(tableId, name, highlight, isCommon, summType, timeseries, supEmpty, userId, cloneTableBuilderId, tableBuilder.DrillDownListTableId);
            });
        }
        #endregion

        #region UPDATE

        public Task<int> UpdateAsync(UserPrincipalities userPrincipalities, TableBuilder tableBuilder)
        {
            return AsyncHelper.Async<int>(() =>
            {
                var context = Context;

                int tableId = tableBuilder.Id;
                string name = tableBuilder.Name.Trim();
                bool? highlight = tableBuilder.HighlightBreaches;
                bool isCommon = tableBuilder.IsCommon;
                byte? summType = (byte?)tableBuilder.SummaryType;
                byte? timeseries = (byte?)tableBuilder.TimeSeries;
                bool? supEmpty = tableBuilder.SuppressEmptyColumns;
                int userId = userPrincipalities.GetDesktopUserId();

                // The clone id is sent as null here, whereas AddAsync passes the caller's value.
                return context.SaveTableBuilder(tableId, name, highlight, isCommon, summType, timeseries, supEmpty, userId, null, tableBuilder.DrillDownListTableId);
            });
        }

        #endregion

        #region DELETE

        public Task DeleteAsync(int tableBuilderId)
        {
            return AsyncHelper.Async(() =>
            {
                var context = Context;

                context.DeleteTableBuilder(tableBuilderId);
            });
        }

        /// <summary>
        /// Returns the procedure's delete errors mapped to domain objects. It changes nothing
        /// itself, and DeleteAsync does not call it.
        /// </summary>
        public Task<IEnumerable<TableBuilderDeleteError>> ValidateDeleteAsync(int tableBuilderId)
        {
            return AsyncHelper.Async<IEnumerable<TableBuilderDeleteError>>(() =>
            {
                var context = Context;

                var errors = context.ValidateTableBuilderDelete(tableBuilderId);
                return _mapper.Map<IEnumerable<TableBuilderDeleteError>>(errors);
            });
        }

        #endregion

        #region DATA
        /// <summary>
        /// Runs the builder's own stored procedure through raw ADO.NET and returns each result row
        /// as an array of column values, in column order.
        /// </summary>
        public Task<IEnumerable<ICollection<object>>> GetDataAsync(TableBuilder builder, long objectId, long startRow, long maxRows, int? summaryTableId, int? interimTableId)
        {
            return AsyncHelper.Async<IEnumerable<ICollection<object>>>(() =>
            {
                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    conn.Open();

                    // The procedure name comes from the builder, so different builders can run
                    // different procedures with the same parameter set.
                    using (SqlCommand command = new SqlCommand(builder.StoredProcedure, conn))
                    {
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        // Set to 600 seconds, compared with ADO.NET's default of 30 seconds.
                        command.CommandTimeout = 600;

                        // Setup Parameters
                        command.Parameters.AddWithValue("plObjectId", objectId);
                        command.Parameters.AddWithValue("plTableBuilderId", builder.Id);
                        command.Parameters.AddWithValue("sCultureCode", CurrentCultureName);
                        // These set the paging window, for example startRow 100 with maxRows 50.
                        // How the window is applied is up to the procedure.
                        command.Parameters.AddWithValue("plStartRow", startRow);
                        command.Parameters.AddWithValue("plMaxRows", maxRows);

                        // Optional ids are left out entirely when null rather than sent as DBNull,
                        // so the procedure receives no value for them.
                        if (summaryTableId.HasValue)
                        {
                            command.Parameters.AddWithValue("plSummaryTableId", summaryTableId.Value);
                        }

                        if (interimTableId.HasValue)
                        {
                            command.Parameters.AddWithValue("plInterimTableId", interimTableId.Value);
                        }

                        // Execute Command
                        var results = new List<ICollection<object>>();
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            // The column count is read once, so every row array has that length.
                            int columnCount = reader.FieldCount;
                            while (reader.Read())
                            {
                                // Get Row
                                var vals = new object[columnCount];
                                // GetValues fills the array in column order and puts DBNull.Value
                                // where SQL has null. Rows are therefore positional, not keyed by
                                // column name.
                                reader.GetValues(vals);

                                // Add Row
                                results.Add(vals);
                            }

                            // All rows are buffered into a list before the reader and connection
                            // are disposed, so the returned result needs no open connection.
                            return results;
                        }
                    }
                }
            });
        }
        #endregion
        #endregion

        #region METHODS

        /// <summary>
        /// Builds the groupings in a fixed order and adds a group only when at least one builder
        /// qualifies, so empty input gives an empty list. A builder can appear in more than one
        /// group: with desktop user id 7, a builder owned by 7 that has bIsCommon set appears under
        /// both UsersTables and SharedTables. builders is enumerated once for each Any and each
        /// Where.
        /// </summary>
        private IEnumerable<TableBuilderGrouping> ParseToGrouping(IEnumerable<TableBuilderResult> builders, UserPrincipalities userPrincipalities)
        {
            var groupings = new List<TableBuilderGrouping>();

            // This compares each nullable owner id with the caller's id, so builders with no owner
            // never qualify here.
            if (builders.Any(x => x.lOwnerUserID != null && x.lOwnerUserID == userPrincipalities.GetDesktopUserId()))
            {
                var userTables = new TableBuilderGrouping()
                {
                    Id = _userTablesId,
                    Name = _translationService.GetTranslation("UsersTables")
                };

                // Own tables show the plain name, sorted alphabetically, and the pairs pass
                // through the mapper before being added.
                userTables.Builders.AddRange(
                    _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(
                        builders.Where(x => x.lOwnerUserID != null && x.lOwnerUserID == userPrincipalities.GetDesktopUserId())
                            .Select<TableBuilderResult, KeyValuePair<int, string>>(x => new KeyValuePair<int, string>(x.lTableBuilderID, x.sName))
                            .OrderBy(x => x.Value)));

                groupings.Add(userTables);
            }

            if (builders.Any(x => x.bIsCommon))
            {
                var commonTables = new TableBuilderGrouping()
                {
                    Id = _commonTablesId,
                    Name = _translationService.GetTranslation("SharedTables")
                };

                // Shared entries are labelled "OwnerName - sName", for example "Owner - Sales",
                // and sorted by that label, so they order by owner name first.
                commonTables.Builders.AddRange(
                    builders.Where(x => x.bIsCommon)
                        .Select<TableBuilderResult, KeyValuePair<int, string>>(x => new KeyValuePair<int, string>(x.lTableBuilderID, x.OwnerName + " - " + x.sName))
                        .OrderBy(x => x.Value));
                groupings.Add(commonTables);
            }

            // Base tables are those with no base builder id, and their stored names are used as
            // translation keys.
            if (builders.Any(x => !x.lBaseTableBuilderID.HasValue))
            {
                var baseTables = new TableBuilderGrouping()
                {
                    Id = _baseTablesId,
                    Name = _translationService.GetTranslation("BaseTables")
                };

                baseTables.Builders.AddRange(
                    _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(
                        builders.Where(x => !x.lBaseTableBuilderID.HasValue)
                            .Select(b =>
                            {
                                // This overwrites sName on the result object itself. The group is
                                // then ordered by lDisplayOrder rather than by the translated
                                // name, and the mapper turns each result into a pair.
                                b.sName = _translationService.GetTranslation(b.sName);
                                return b;
                            })
                            .OrderBy(x => x.lDisplayOrder)));

                groupings.Add(baseTables);
            }

            // Selects builders owned by someone other than the caller. With the own-tables test,
            // this splits all owned builders into two groups, while unowned builders may fall into
            // the shared or base groups, or none.
            if (builders.Any(x => x.lOwnerUserID != null && x.lOwnerUserID != userPrincipalities.GetDesktopUserId()))
            {
                var otherUsersTables = new TableBuilderGrouping()
                {
                    Id = _otherUserTablesId,
                    Name = _translationService.GetTranslation("OtherUsersTables")
                };

                // These use the same "OwnerName - sName" label and ordering as the shared group.
                otherUsersTables.Builders.AddRange(
                    builders.Where(x => x.lOwnerUserID != null && x.lOwnerUserID != userPrincipalities.GetDesktopUserId())
                        .Select<TableBuilderResult, KeyValuePair<int, string>>(x => new KeyValuePair<int, string>(x.lTableBuilderID, x.OwnerName + " - " + x.sName))
                        .OrderBy(x => x.Value));
                groupings.Add(otherUsersTables);
            }

            return groupings;
        }
        #endregion
    }
}
