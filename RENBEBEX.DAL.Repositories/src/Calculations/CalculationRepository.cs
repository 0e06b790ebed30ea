/*
 * Stores, lists and test-runs calculations through the shared data context. Most methods wrap a
 * single context call in AsyncHelper.Async. Where that call returns rows, they are mapped with
 * AutoMapper into domain types, and lookups pass CurrentCultureName from the base class. Adding
 * goes through the same save call as updating and differs only by an id of zero. RunAsync instead
 * opens its own SqlConnection with the context's connection string and executes the given text
 * directly to see whether it yields a value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Transactions;
using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL.Enums;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class CalculationRepository : BaseRepository, ICalculationRepository
    {
        private readonly IMapper _mapper;

        public CalculationRepository(System.Lazy<DataDBContext> context, IMapper mapper) : base(context)
        {
            _mapper = mapper;
        }

        public System.Threading.Tasks.Task<Calculation> GetAsync(int calculationId)
        {
            return AsyncHelper.Async(() =>
            {
                // The culture name from the base class goes along with the id, and the single
                // returned row is mapped to a Calculation.
                var calculationResult = Context.GetCalculation(calculationId, CurrentCultureName);
                return _mapper.Map<Calculation>(calculationResult);
            });
        }

        public System.Threading.Tasks.Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {
            // Passes 0 to GetGeneralCalculations, where GetDeletedAsync passes 1, and keeps only
            // the id and name of each row as key/value pairs.
            return AsyncHelper.Async(() => Context.GetGeneralCalculations(0)
                .Select(x => new KeyValuePair<int, string>(x.lCalcID, x.Name)));
        }

        public System.Threading.Tasks.Task<IEnumerable<CalculationListItem>> GetDeletedAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetGeneralCalculations(1);
                return _mapper.Map<IEnumerable<CalculationListItem>>(results);
            });
        }

        public System.Threading.Tasks.Task<IEnumerable<CalculationListItem>> GetActiveAsync(bool excludeInactive)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetCalculations(excludeInactive);
                // Rows of type DesktopDataExchange are dropped in memory after the query, so they
                // are left out of the mapped list whatever excludeInactive is.
                return _mapper.Map<IEnumerable<CalculationListItem>>(results.Where(x =>
                    x.yCalcType != (byte)CalculationType.DesktopDataExchange));

            });
        }

        // Tree management
        public System.Threading.Tasks.Task<IEnumerable<CalculationChild>> GetCalculationChildrenByDatapointIdAsync(long dataPointId)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.usp_CalcRoot_ListChildren(dataPointId, CurrentCultureName);
                return _mapper.Map<IEnumerable<CalculationChild>>(results);
            });
        }

        public System.Threading.Tasks.Task<IEnumerable<CalculationRoot>> GetCalculationRootsByDatapointIdAsync(long dataPointId)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.usp_CalcRoot_ListRoots(dataPointId, CurrentCultureName);
                return _mapper.Map<IEnumerable<CalculationRoot>>(results);
            });
        }

        public System.Threading.Tasks.Task<IEnumerable<CalculationOrder>> GetOrderingAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetCalculationOrdering();
                return _mapper.Map<IEnumerable<CalculationOrder>>(results);
            });
        }

        public System.Threading.Tasks.Task SaveOrderingAsync(int order, int calculationId, CalculationType calculationType)
        {
            return AsyncHelper.Async(() =>
            {
                Context.SaveCalculationOrder(order, calculationId, (int)calculationType);
            });
        }

        public System.Threading.Tasks.Task<int> AddAsync(Calculation calculation, UserPrincipalities userPrincipalities)
        {
            // Zeroing the id routes the calculation through the shared save call as a new one.
            // This also changes the Id on the caller's own object, and the returned int is
            // whatever SaveCalculation returns.
            calculation.Id = 0;
            return UpdateAsync(calculation, userPrincipalities);
        }

        public System.Threading.Tasks.Task RestoreAsync(int calculationId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Restore and delete both record the acting desktop user taken from
                // userPrincipalities.
                Context.RestoreCalculation(calculationId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public System.Threading.Tasks.Task DeleteAsync(int calculationId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.DeleteCalculation(calculationId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public System.Threading.Tasks.Task<int> UpdateAsync(Calculation calculation, UserPrincipalities userPrincipalities)
        {
            // Nullable fields are replaced before the call: missing strings become empty, and
            // missing numbers and ids become 0. Missing DateFrom or DateTo both become the same
            // fixed DateTime. CalcType is sent as int and NonNumericBehaviour as byte. Id 0 comes
            // from AddAsync; any other id is passed on as is.
            return AsyncHelper.Async(() => Context.SaveCalculation(calculation.Id,
                calculation.Name, calculation.DisplayText ?? string.Empty,
                calculation.EncodedText ?? string.Empty, calculation.ResultVariableId ?? 0, calculation.IsActive,
                    calculation.DateFrom ?? new DateTime(1899, 12, 30),
                    calculation.DateTo ?? new DateTime(1899, 12, 30),
                    calculation.Cycle ?? 0, calculation.CycleFrom ?? 0, calculation.CycleTo ?? 0, calculation.ResultDataSourceId,
                userPrincipalities.GetUpdateDesktopUserId(), calculation.ResultSamplePointId ?? 0, calculation.Description ?? string.Empty, (int)calculation.CalcType,
                    calculation.DecimalPlaces ?? 0, calculation.AddPrefix, calculation.DetectionLimit, calculation.CustomAllSamplePoints,
                    calculation.CustomAllVariables, calculation.CustomCalculationTypeId ?? 0,
                    calculation.ResultSampleTypeId,
                    calculation.KeyVariable, calculation.CustomAllSampleTypes, calculation.CustomAllSources, calculation.CopyAnalysisDate,
                    calculation.CopyChanged, calculation.CopyComment, calculation.CopyCoordinates, calculation.CopyDataQualifier, calculation.CopyDetectionLimit,
                    calculation.CopyLabRef, calculation.CopySampleRef, calculation.CopyTestMethod, calculation.CopyUncertainty, calculation.CopyUserDefinedFields, calculation.CopyUpdateUser
                    , (byte)calculation.NonNumericBehaviour, calculation.NonNumericReplacement));
        }

        public System.Threading.Tasks.Task<DuplicateEntity> GetDuplicateByNameAsync(string name)
        {
            // Only name matches whose key starts with CLCGE or AGGRE, in any letter case, count.
            // The five-character prefix is cut off and the rest parsed as an invariant integer, so
            // key CLCGE42 gives ID 42. LongName and ShortName both get the matched name.
            // FirstOrDefault stops at the first match and yields the default when none match; a
            // prefix followed by non-digits would make int.Parse throw.
            return AsyncHelper.Async(() => (Context.sp_CheckForName(name).Where(x =>
                        x.sKey.StartsWith("CLCGE", StringComparison.OrdinalIgnoreCase)
                        ||
                        x.sKey.StartsWith("AGGRE",
                            StringComparison.OrdinalIgnoreCase))
                    .Select(x => new DuplicateEntity()
                    {
                        ID = int.Parse(x.sKey.Substring(5), CultureInfo.InvariantCulture),
                        LongName = x.sName,
                        ShortName = x.sName,
                        bDeleted = x.bDeleted
                    }))
                .FirstOrDefault());
        }

        public System.Threading.Tasks.Task<ValidateCalculationResult> RunAsync(string calculation)
        {
            return AsyncHelper.Async(() =>
            {
                // The connection string is read from the EF context so the raw command runs
                // against the same database, but on a separate connection opened here.
                var contextConnectionString = Context.Database.GetConnectionString();
                try
                {
                    using (var conn = new SqlConnection(contextConnectionString))
                    {
                        // The calculation text itself is the command, executed as plain text for a
                        // single value.
                        DbCommand cmdCount = new SqlCommand(calculation, conn);
                        cmdCount.CommandType = CommandType.Text;
                        conn.Open();
                        var calcResult = cmdCount.ExecuteScalar();
                        decimal? result = null;
                        // A null from ExecuteScalar means no rows came back, which marks the
                        // result invalid. A DBNull is still valid but leaves Value null. Any other
                        // scalar is converted to decimal with the invariant culture.
                        if (calcResult != null && calcResult != DBNull.Value)
                            result = Convert.ToDecimal(calcResult, CultureInfo.InvariantCulture);
                        return new ValidateCalculationResult()
                        {
                            IsValid = calcResult != null,
                            Value = result
                        };
                    }
                }
                catch (SqlException ex)
                {
                    // A divide-by-zero failure, matched by its exact message text, counts as valid
                    // with no value. Any other SqlException returns a default result, and
                    // exceptions of other types are not caught here.
                    if (ex.Message == "Divide by zero error encountered.")
                        return new ValidateCalculationResult()
                        {
                            IsValid = true
                        };
                    return new ValidateCalculationResult();
                }
            });
        }

        public System.Threading.Tasks.Task MarkForRecalculationAsync(IEnumerable<int> samplePointIds, int variableId, string sourceIds,
            DateTime startDate, DateTime endDate, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // One context call is made per sample point with the same variable, source ids,
                // date range and user; an empty list makes no calls.
                foreach (var samplePointId in samplePointIds)
                {
                    Context.MarkForRecalculation(samplePointId, variableId,
                        sourceIds, startDate, endDate, userPrincipalities.GetUpdateDesktopUserId());
                }
            });
        }
    }
}
