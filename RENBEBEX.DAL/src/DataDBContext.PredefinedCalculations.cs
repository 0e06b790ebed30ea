/*
 * Reads predefined calculation types and their parameters from stored procedures into result sets
 * declared here.
 */
using RENBEBEX.DAL.Results.Calculations;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext
    {
        public DbSet<PredefinedCalculationTypeResult> PredefinedCalculationTypeResults { get; set; }
        public DbSet<PredefinedCalculationTypeParameterResult> PredefinedCalculationTypeParameterResults { get; set; }

        public IEnumerable<PredefinedCalculationTypeResult> GetPredefinedCalculationTypes()
        {
            return PredefinedCalculationTypeResults.FromSqlRaw("dbo.usp_CustCalc_List").ToList();
        }

        public IEnumerable<PredefinedCalculationTypeParameterResult> GetPredefinedCalculationTypeParameters(int predefinedCalculationTypeId)
        {
            // The type id is bound to @p0 as a positional parameter, and a type with no parameter
            // rows yields an empty list rather than null.
            return PredefinedCalculationTypeParameterResults.FromSqlRaw("dbo.usp_CustCalc_ListParameters @p0", predefinedCalculationTypeId).ToList();
        }
    }
}
