/*
 * Holds one delete error. Both strings are marked required, so every object initializer must set
 * Error and Parameter or the code does not compile.
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.TableBuilders
{
    public class TableBuilderDeleteErrorResult
    {
        public required string Error { get; set; }
        public required string Parameter { get; set; }
    }
}
