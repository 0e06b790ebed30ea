/*
 * Tests the flat rows that ObligationManager builds for the condition filter: one row per
 * condition of an obligation, no rows for an obligation id missing from the repository's list, and
 * one row per group in the list view. The Manager helper wraps a single obligation, id 4, and the
 * given conditions through Faked.Build, leaving every other dependency as an empty proxy.
 */
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Managers.Obligations;
using Xunit;

namespace RENBEBEX.Tests.BOL;

/// <summary>The flat obligation rows the web's condition filter runs its rules over.</summary>
public class ObligationFilterRowTests
{
    private static ObligationManager Manager(params ObligationCondition[] conditions)
    {
        var obligations = Fake<IObligationRepository>.Create();
        // The obligation list holds only id 4, with type 2 and issuing body 3.
        obligations.Fake.Answers["GetObligationsAsync"] = _ => new List<Obligation> { new Obligation { Id = 4, Name = "Permit", TypeId = 2, IssuingBodyId = 3 } };
        var conditionRepository = Fake<IObligationConditionRepository>.Create();
        // Every obligation id gets the same conditions.
        conditionRepository.Fake.Answers["GetConditionsByObligationIdAsync"] = _ => conditions.AsEnumerable();
        return Faked.Build<ObligationManager>(obligations.Instance, conditionRepository.Instance);
    }

    [Fact]
    public async Task Each_condition_gives_one_row_carrying_the_obligations_fields_and_its_own()
    {
        var manager = Manager(new ObligationCondition { Id = 7, Name = "Noise", UpdateUserId = 5 }, new ObligationCondition { Id = 8, Name = "Dust" });

        // The null first argument stands where a user would go; 4 is the obligation id.
        var rows = (await manager.GetObligationWithFilterAsync(null, 4)).ToList();

        // Rows follow the conditions' order, 7 then 8.
        Assert.Equal(new int?[] { 7, 8 }, rows.Select(x => x.ConditionId));
        Assert.All(rows, x => Assert.Equal((4, 2, 3), (x.Id, x.TypeId, x.IssuingBodyId)));
        // A condition's UpdateUserId appears in its row as ConditionLastUserUpdatedId. Condition 8
        // sets none.
        Assert.Equal(5, rows[0].ConditionLastUserUpdatedId);
    }

    [Fact]
    public async Task An_obligation_the_user_may_not_see_gives_no_rows()
    {
        // Id 99 is not in the obligation list, so no rows come back even though a condition is
        // available.
        var rows = await Manager(new ObligationCondition { Id = 7 }).GetObligationWithFilterAsync(null, 99);

        Assert.Empty(rows);
    }

    [Fact]
    public async Task The_list_repeats_an_obligation_under_each_of_its_groups()
    {
        var obligations = Fake<IObligationRepository>.Create();
        obligations.Fake.Answers["GetObligationsAsync"] = _ => new List<Obligation> { new Obligation { Id = 4 } };
        var groups = Fake<IObligationGroupRepository>.Create();
        // Every obligation has two groups and no conditions, and the list still yields two rows,
        // one for each group.
        groups.Fake.Answers["GetObligationGroupsForObligationAsync"] = _ => new[] { new ObligationGroup { Name = "Air" }, new ObligationGroup { Name = "Water" } }.AsEnumerable();
        var conditions = Fake<IObligationConditionRepository>.Create();
        conditions.Fake.Answers["GetConditionsByObligationIdAsync"] = _ => Enumerable.Empty<ObligationCondition>();

        var rows = await Faked.Build<ObligationManager>(obligations.Instance, groups.Instance, conditions.Instance).GetObligationsWithFilterAsync(null);

        Assert.Equal(new[] { "Air", "Water" }, rows.Select(x => x.ObligationGroupName));
    }
}
