/*
 * Stores and lists the parameter values attached to custom calculations, and flags data for
 * recalculation, all through stored procedures. Listing reads CalculationParameterValueResults
 * with positional values, while adding a value builds typed SqlParameter objects and reads the new
 * row id back from an output parameter. RemoveAllCalculationParameters clears all of a
 * calculation's values, so it can be run before a fresh set is added.
 */
using System.Data;
using RENBEBEX.DAL.Results.Calculations;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        public DbSet<CalculationParameterValueResult> CalculationParameterValueResults { get; set; }

        public IEnumerable<CalculationParameterValueResult> GetCalculationParameterValues(int calculationId, int customCalculationTypeId)
        {
            // Values bind by position, so @p0 receives customCalculationTypeId and @p1 receives
            // calculationId, the reverse of this method's parameter order.
            return CalculationParameterValueResults.FromSqlRaw("dbo.usp_Calc_ListCustomCalcParameters @p0, @p1", customCalculationTypeId, calculationId).ToList();
        }

        public int AddCalculationParameter(int calculationId, int customCalculationTypeParameterId, string valueString,
            int valueNumeric, double valueDecimal, DateTime? valueDate, bool? valueBoolean)
        {
            // Starts at 0 and is marked InputOutput so the procedure can hand back the id of the
            // value row it creates, which the method returns after execution.
            SqlParameter paramCalculationParameterValueId = CreateSqlParameter("@plCalcParameterValueID", 0, SqlDbType.Int);
            paramCalculationParameterValueId.Direction = ParameterDirection.InputOutput;

            SqlParameter paramCalculationId = CreateSqlParameter("@plCalcID", calculationId, SqlDbType.Int);
            SqlParameter paramCustomCalculationTypeParameterId = CreateSqlParameter("@plCustomCalculationTypeParameterID", customCalculationTypeParameterId, SqlDbType.Int);
            // Every call sends one slot per value type: string as NVarChar, int as Int, double as
            // Float, nullable DateTime as DateTime and nullable bool as Bit; valueNumeric and
            // valueDecimal are non-nullable, so they always carry a number.
            SqlParameter paramString = CreateSqlParameter("@psValue", valueString, SqlDbType.NVarChar);
            SqlParameter paramNumeric = CreateSqlParameter("@plValue", valueNumeric, SqlDbType.Int);
            SqlParameter paramDecimal = CreateSqlParameter("@pdValue", valueDecimal, SqlDbType.Float);
            SqlParameter paramDate = CreateSqlParameter("@pdtValue", valueDate, SqlDbType.DateTime);
            SqlParameter paramBoolean = CreateSqlParameter("@pbValue", valueBoolean, SqlDbType.Bit);

            Database.ExecuteSqlRaw("dbo.usp_Calc_AddCustomCalcParameter @plCalcParameterValueID OUTPUT, @plCalcID, @plCustomCalculationTypeParameterID, @psValue, @plValue, @pdValue, @pdtValue, @pbValue",
                paramCalculationParameterValueId, paramCalculationId, paramCustomCalculationTypeParameterId, paramString,
                paramNumeric, paramDecimal, paramDate, paramBoolean);

            // The cast throws if the procedure leaves the output null or DBNull.
            return (int)paramCalculationParameterValueId.Value;
        }

        public void RemoveAllCalculationParameters(int calculationId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Calc_RemoveAllCustomCalcParameters @p0", calculationId);
        }

        public void MarkForRecalculation(int samplePointId, int variableId, string sourceIds, DateTime startDate, DateTime endDate, Enums.UpdateUserId updateUserId)
        {
            SqlParameter paramSamplePointId = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
            SqlParameter paramVariableId = CreateSqlParameter("plVariableID", variableId, SqlDbType.Int);
            // The whole sourceIds string is sent as one NVarChar value, and both dates are sent as
            // SQL DateTime, whose range starts in 1753, so earlier values fail on execution.
            SqlParameter paramSourceId = CreateSqlParameter("psSourceID", sourceIds, SqlDbType.NVarChar);
            SqlParameter paramDateStart = CreateSqlParameter("pdtDateStart", startDate, SqlDbType.DateTime);
            SqlParameter paramDateEnd = CreateSqlParameter("pdtDateEnd", endDate, SqlDbType.DateTime);
            SqlParameter paramUpdateUserId = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);

            Database.ExecuteSqlRaw("dbo.usp_Calc_ManualRecalculation @plSamplePointID, @plVariableID, @psSourceID, @pdtDateStart, @pdtDateEnd, @plUpdateUserID",
                                             paramSamplePointId, paramVariableId, paramSourceId, paramDateStart, paramDateEnd, paramUpdateUserId);
        }
    }
}
