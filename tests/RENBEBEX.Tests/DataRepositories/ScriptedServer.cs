/*
 * Answer calls chain because each returns the same server. Fragments are checked in the order they
 * were added, so a specific fragment must be registered before a shorter one that would also match
 * the same command. A context only reaches this server if it is built from Options, which installs
 * this instance as its interceptor. Rows and RowsOf build the DataTables that answers return.
 */
using System.Data;
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace RENBEBEX.Tests.DataRepositories
{
    /// <summary>
    /// Lets a real context run without SQL Server: the connection is never opened, every command the
    /// context sends is recorded (text and parameter values), and the rows given for it come back as its
    /// result. Rows are matched to a command by a piece of its text.
    /// </summary>
    internal sealed class ScriptedServer : DbCommandInterceptor, IDbConnectionInterceptor
    {
        /// <summary>
        /// Each entry's function receives the command's parameter values, so one fragment can
        /// answer differently from call to call.
        /// </summary>
        private readonly List<(string Part, Func<object[], DataTable> Rows)> _answers = new();

        /// <summary>
        /// Commands in the order they were sent, each with trimmed text and its parameter values in
        /// parameter order; tests read positions such as Values[2] from here.
        /// </summary>
        public List<(string Text, object[] Values)> Commands { get; } = new();

        public ScriptedServer Answer(string commandTextPart, DataTable rows) => Answer(commandTextPart, _ => rows);

        /// <summary>Rows chosen from the command's parameter values.</summary>
        public ScriptedServer Answer(string commandTextPart, Func<object[], DataTable> rows)
        {
            _answers.Add((commandTextPart, rows));
            return this;
        }

        public DbContextOptions<T> Options<T>() where T : DbContext =>
            new DbContextOptionsBuilder<T>().UseSqlServer("Server=localhost,1;Database=MP;TrustServerCertificate=True").AddInterceptors(this).Options;

        /// <summary>A result set with the given columns and rows.</summary>
        public static DataTable Rows(string[] columns, params object[][] rows)
        {
            var table = new DataTable();
            foreach (var column in columns)
                table.Columns.Add(column, typeof(object));
            foreach (var row in rows)
                table.Rows.Add(row.Select(x => x ?? DBNull.Value).ToArray());
            return table;
        }

        /// <summary>A result set holding every column the context maps for TEntity, at its default value unless given.</summary>
        public static DataTable RowsOf<TEntity>(DbContext context, params Dictionary<string, object>[] rows)
        {
            var properties = context.Model.FindEntityType(typeof(TEntity))!.GetProperties().ToList();
            var table = new DataTable();
            foreach (var property in properties)
                table.Columns.Add(property.GetColumnName(), Nullable.GetUnderlyingType(property.ClrType) ?? property.ClrType);
            foreach (var row in rows)
                table.Rows.Add(properties.Select(p => row.TryGetValue(p.GetColumnName(), out var v) ? v ?? DBNull.Value
                    : p.IsNullable ? DBNull.Value : p.ClrType == typeof(string) ? string.Empty : p.ClrType == typeof(byte[]) ? Array.Empty<byte>() : Activator.CreateInstance(p.ClrType)).ToArray());
            return table;
        }

        private DbDataReader Run(DbCommand command)
        {
            var values = command.Parameters.Cast<DbParameter>().Select(p => p.Value).ToArray();
            Commands.Add((command.CommandText.Trim(), values));
            // When no fragment matches, an empty table is returned, so an unscripted query reads
            // zero rows rather than failing.
            var answer = _answers.FirstOrDefault(a => command.CommandText.Contains(a.Part)).Rows;
            return (answer?.Invoke(values) ?? new DataTable()).CreateDataReader();
        }

        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result) =>
            InterceptionResult<DbDataReader>.SuppressWithResult(Run(command));

        public override ValueTask<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default) =>
            ValueTask.FromResult(InterceptionResult<DbDataReader>.SuppressWithResult(Run(command)));

        public override InterceptionResult<int> NonQueryExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<int> result)
        {
            Run(command);
            // A non-query is recorded and reported as affecting zero rows.
            return InterceptionResult<int>.SuppressWithResult(0);
        }

        public override ValueTask<InterceptionResult<int>> NonQueryExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<int> result, CancellationToken cancellationToken = default) =>
            ValueTask.FromResult(NonQueryExecuting(command, eventData, result));

        public InterceptionResult ConnectionOpening(DbConnection connection, ConnectionEventData eventData, InterceptionResult result) => InterceptionResult.Suppress();

        public ValueTask<InterceptionResult> ConnectionOpeningAsync(DbConnection connection, ConnectionEventData eventData, InterceptionResult result, CancellationToken cancellationToken = default) =>
            ValueTask.FromResult(InterceptionResult.Suppress());
    }
}
