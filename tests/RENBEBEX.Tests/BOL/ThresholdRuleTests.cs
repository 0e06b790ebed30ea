/*
 * Checks what ThresholdRuleManager.AddAsync does with a new rule's sample points, with every
 * repository faked. SavedRowsAsync builds the manager by hand so it can catch the
 * ThresholdRuleSamplePoint rows passed to the association update. The first test reads the
 * comparison and filter ids off those rows. The second test builds the manager through Faked and
 * inspects the calls recorded on the rule repository fake.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Managers.Thresholds;
using Xunit;

namespace RENBEBEX.Tests.BOL;

/// <summary>Threshold rules: the sample point rows a saved rule stores.</summary>
public class ThresholdRuleTests
{
    /// <summary>
    /// Returns the instance of a fresh fake, used to fill the constructor arguments whose behaviour
    /// these tests do not depend on.
    /// </summary>
    private static T F<T>() where T : class => Fake<T>.Create().Instance;

    /// <summary>Adds the rule and returns the sample point rows handed to the association update.</summary>
    private static async Task<List<ThresholdRuleSamplePoint>> SavedRowsAsync(ThresholdRule rule)
    {
        List<ThresholdRuleSamplePoint> rows = null;
        var associations = Fake<IAssociatedObjectUpdateService>.Create();
        // Only a six-argument UpdateAsync call whose third argument is a list of sample point rows
        // is captured, and the last such call wins. Other UpdateAsync calls still complete but
        // leave the rows untouched.
        associations.Fake.Answers["UpdateAsync"] = args =>
        {
            if (args.Length == 6 && args[2] is List<ThresholdRuleSamplePoint> items) rows = items;
            return Task.CompletedTask;
        };
        var manager = new ThresholdRuleManager(F<IThresholdRuleRepository>(), F<IUsersRepository>(), F<IObjectLogRepository>(),
            F<IThresholdRuleVariableRepository>(), associations.Instance, F<IThresholdRuleDataSourceRepository>(),
            F<IThresholdRuleSampleTypeRepository>(), F<IThresholdRuleDataQualifierRepository>(), F<IThresholdRuleFilterListItemRepository>(),
            F<IThresholdRuleSamplePointRepository>(), F<IThresholdRepository>(), F<IThresholdSamplePointRepository>(),
            F<IThresholdVariableRepository>(), F<IThresholdRuleTableDataRepository>(), F<IThresholdLevelRepository>(),
            F<IThresholdInstanceRepository>(), F<IThresholdBreachRepository>());

        await manager.AddAsync(null, rule, null, null);

        // If AddAsync never makes a matching call, rows stays null, and the caller's Single() then
        // throws.
        return rows;
    }

    [Fact]
    public async Task A_fixed_grid_rule_stores_no_comparison_point_and_a_variable_comparison_compares_each_point_with_itself()
    {
        var fixedGrid = new ThresholdRule { ComparisonType = ComparisonType.FixedGrid, FilterMode = FilterMode.None };
        fixedGrid.SamplePointIds.Add(1);
        var variable = new ThresholdRule { ComparisonType = ComparisonType.Variable, ComparisonLocationMapping = LocationMapping.Off, FilterMode = FilterMode.Variable };
        variable.SamplePointIds.Add(2);

        var fixedRow = (await SavedRowsAsync(fixedGrid)).Single();
        var variableRow = (await SavedRowsAsync(variable)).Single();

        // A fixed grid rule leaves both the comparison id and the filter id null. A variable
        // comparison with location mapping off and a variable filter mode copies the point's own
        // id, 2, into both.
        Assert.Equal((1, (int?)null, (int?)null), (fixedRow.SamplePointId, fixedRow.ComparisonSamplePointId, fixedRow.FilterSamplePointId));
        Assert.Equal((2, (int?)2, (int?)2), (variableRow.SamplePointId, variableRow.ComparisonSamplePointId, variableRow.FilterSamplePointId));
    }

    [Fact]
    public async Task A_new_rule_that_is_not_a_fixed_list_syncs_no_list_sample_points()
    {
        var rules = Fake<IThresholdRuleRepository>.Create();
        var manager = Faked.Build<ThresholdRuleManager>(rules.Instance);
        var rule = new ThresholdRule { ComparisonType = ComparisonType.FixedGrid, FilterMode = FilterMode.None };
        rule.SamplePointIds.Add(1);

        await manager.AddAsync(null, rule, null, null);

        Assert.DoesNotContain("SyncSamplePointsForListThresholdRuleAsync", rules.Fake.Calls);
    }
}
