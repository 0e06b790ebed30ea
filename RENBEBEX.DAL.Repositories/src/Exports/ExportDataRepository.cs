/*
 * Streams rows from the stored procedures named in an export configuration. GetData splits the
 * procedure list and, for each procedure, opens its own SqlConnection using the EF context's
 * connection string. CreateCommand then binds the positional arguments according to the
 * configuration's ExportParameterType. GetData yields one ExportData per row, each paired with
 * that procedure's column descriptions. Because GetData is an iterator, nothing runs until the
 * result is enumerated, and each connection stays open while its rows are being read.
 */
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Exports;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using ExportParameterType = RENBEBEX.BOL.Domain.Exports.ExportParameterType;

namespace RENBEBEX.DAL.Repositories.Exports
{
    public class ExportDataRepository : BaseRepository, IExportDataRepository
    {
        public ExportDataRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        /// <summary>
        /// The rows of all procedures come back as one sequence, in the order the procedures are
        /// listed, and the same procedureArguments are bound to each procedure. Stopping the
        /// enumeration early disposes the current reader, command and connection through the using
        /// blocks.
        /// </summary>
        public IEnumerable<ExportData> GetData(ExportConfiguration configuration, params object[] procedureArguments)
        {
            // For "a;b", procedure a runs and all of its rows are yielded before b starts. Split
            // keeps empty entries, so "a;" also yields an empty name.
            var procedures = configuration.StoredProcedure.Split(';');

            foreach (var procedure in procedures)
            {
                // Each procedure gets a fresh column list because each one can return a different
                // shape; all rows of one procedure share that list.
                var columns = new Collection<ExportColumn>();
                // Only the connection string is taken from the context. The query runs on a new
                // connection of its own, not on the one the context uses.
                var connectionString = Context.Database.GetDbConnection().ConnectionString;

                using (var connection = new SqlConnection(connectionString))
                {
                    connection.Open();

                    using (var cmd = CreateCommand(connection, configuration, procedure, procedureArguments))
                    {
                        // Each procedure is allowed up to 600 seconds, because
                        // SqlCommand.CommandTimeout is measured in seconds.
                        cmd.CommandTimeout = 600;

                        using (var reader = cmd.ExecuteReader())
                        {
                            var columnCount = reader.FieldCount;

                            // Column metadata is read once per procedure, before any row, and
                            // records the SQL type name, the column name and the ordinal.
                            for (var i = 0; i < columnCount; i++)
                            {
                                var index = i;

                                columns.Add(new ExportColumn
                                {
                                    DataType = reader.GetDataTypeName(index),
                                    Name = reader.GetName(index),
                                    Order = index
                                });
                            }

                            while (reader.Read())
                            {
                                // A new array is needed for every row because GetValues fills the
                                // supplied array in place; reusing one array would change rows
                                // already yielded.
                                var exportData = new object[columnCount];
                                reader.GetValues(exportData);
                                yield return new ExportData(columns, exportData);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a stored procedure command and binds procedureArguments by position. The caller
        /// must supply them in the order and count the parameter type expects: one for Header,
        /// plain Multiple and plain Summary; five for Batch; seven for DomainHeader; eight for
        /// Maintenance and NoDomain; three for a table builder Summary. Too few arguments raise
        /// IndexOutOfRangeException.
        /// </summary>
        private static SqlCommand CreateCommand(SqlConnection connection, ExportConfiguration configuration, string procedureName, params object[] procedureArguments)
        {
            var cmd = new SqlCommand(procedureName, connection);
            cmd.CommandType = CommandType.StoredProcedure;

            switch (configuration.ExportParameters)
            {
                case ExportParameterType.Multiple:
                    // For a table builder, the configuration's own Id is used as the table builder
                    // id and its CultureInfo name as the culture code. Start row and max rows are
                    // sent as DBNull, so the procedure receives SQL NULL.
                    if (configuration.Grouping == ExportGrouping.TableBuilder)
                    {
                        cmd.Parameters.AddWithValue("@plObjectID", procedureArguments[0]);
                        cmd.Parameters.AddWithValue("@plTableBuilderID", configuration.Id);
                        cmd.Parameters.AddWithValue("@sCultureCode", configuration.CultureInfo.Name);
                        cmd.Parameters.AddWithValue("@plStartRow", DBNull.Value);
                        cmd.Parameters.AddWithValue("@plMaxRows", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@plSelectionID", procedureArguments[0]);
                    }
                    break;
                case ExportParameterType.Maintenance:
                    cmd.Parameters.AddWithValue("@plSelectionID", procedureArguments[0]);
                    cmd.Parameters.AddWithValue("@bIgnoreTime", procedureArguments[1]);
                    cmd.Parameters.AddWithValue("@piStartRow", procedureArguments[2]);
                    cmd.Parameters.AddWithValue("@piMaxRows", procedureArguments[3]);
                    cmd.Parameters.AddWithValue("@psSortExpression", procedureArguments[4]);
                    cmd.Parameters.AddWithValue("@sCulture", procedureArguments[5]);
                    cmd.Parameters.AddWithValue("@aggregateSourceAndRefs", procedureArguments[6]);
                    cmd.Parameters.AddWithValue("@excludeEmptyColumns", procedureArguments[7]);
                    break;
                case ExportParameterType.Batch:
                    cmd.Parameters.AddWithValue("@piSelectionID", procedureArguments[0]);
                    cmd.Parameters.AddWithValue("@piStartRow", procedureArguments[1]);
                    cmd.Parameters.AddWithValue("@piMaxRows", procedureArguments[2]);
                    cmd.Parameters.AddWithValue("@psSortExpression", procedureArguments[3]);
                    cmd.Parameters.AddWithValue("@sCulture", procedureArguments[4]);
                    break;
                case ExportParameterType.NoDomain:
                    cmd.Parameters.AddWithValue("@pdtStartDate", procedureArguments[0]);
                    cmd.Parameters.AddWithValue("@pdtEndDate", procedureArguments[1]);
                    cmd.Parameters.AddWithValue("@plMonitoringScheduleID", procedureArguments[2]);
                    cmd.Parameters.AddWithValue("@plSourceID", procedureArguments[3]);
                    cmd.Parameters.AddWithValue("@pUserId", procedureArguments[4]);
                    cmd.Parameters.AddWithValue("@sRoleName", procedureArguments[5]);
                    cmd.Parameters.AddWithValue("@sUserGroupIds", procedureArguments[6]);
                    cmd.Parameters.AddWithValue("@plDesktopUserId", procedureArguments[7]);
                    break;
                case ExportParameterType.DomainHeader:
                    cmd.Parameters.AddWithValue("@pdtStartDate", procedureArguments[0]);
                    cmd.Parameters.AddWithValue("@pdtEndDate", procedureArguments[1]);
                    cmd.Parameters.AddWithValue("@plMonitoringScheduleID", procedureArguments[2]);
                    cmd.Parameters.AddWithValue("@pUserId", procedureArguments[3]);
                    cmd.Parameters.AddWithValue("@sRoleName", procedureArguments[4]);
                    cmd.Parameters.AddWithValue("@sUserGroupIds", procedureArguments[5]);
                    cmd.Parameters.AddWithValue("@plDesktopUserId", procedureArguments[6]);
                    break;
                case ExportParameterType.Header:
                    cmd.Parameters.AddWithValue("@plVisitRecordID", procedureArguments[0]);
                    break;
                case ExportParameterType.Summary:
                    cmd.Parameters.AddWithValue("@plObjectID", procedureArguments[0]);

                    if (configuration.Grouping == ExportGrouping.TableBuilder)
                    {
                        cmd.Parameters.AddWithValue("@plTableBuilderID", configuration.Id);
                        cmd.Parameters.AddWithValue("@sCultureCode", configuration.CultureInfo.Name);
                        cmd.Parameters.AddWithValue("@plStartRow", DBNull.Value);
                        cmd.Parameters.AddWithValue("@plMaxRows", DBNull.Value);
                        // The summary and interim table ids are optional. Each one is added only
                        // when its argument is not null, so passing null for both sends only the
                        // five parameters above.
                        if (procedureArguments[1] != null)
                        {
                            cmd.Parameters.AddWithValue("plSummaryTableId", procedureArguments[1]);
                        }
                        if (procedureArguments[2] != null)
                        {
                            cmd.Parameters.AddWithValue("plInterimTableId", procedureArguments[2]);
                        }
                    }
                    break;
                default:
                    // A parameter type with no case fails here, before the command runs, and the
                    // exception message names the type.
                    throw new NotImplementedException(configuration.ExportParameters.ToString() + " is missing");
            }
            return cmd;
        }
    }
}
