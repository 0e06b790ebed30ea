/*
 * Tests how ObligationConditionManager and ObligationManager keep link tables in step with an
 * edited object. Linked<T> gives a repository whose GetForAsync returns fixed ids. The action plan
 * repository records each AddAsync as +id and each RemoveAsync as -id, so the test can read back
 * exactly what changed.
 */
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Managers.Obligations;
using RENBEBEX.BOL.Services.AssociatedObjects;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Managers.Documents;
using Xunit;

namespace RENBEBEX.Tests.BOL;

/// <summary>Obligation conditions and their linked objects.</summary>
public class ObligationTests
{
    /// <summary>
    /// With no ids given, nothing counts as linked beforehand, so a condition with none of these
    /// links has nothing to add or remove.
    /// </summary>
    private static T Linked<T>(params int[] stored) where T : class
    {
        var repository = Fake<T>.Create();
        repository.Fake.Answers["GetForAsync"] = _ => stored.AsEnumerable();
        return repository.Instance;
    }

    [Fact]
    public async Task Updating_a_condition_links_the_new_action_plans_and_unlinks_the_dropped_ones()
    {
        var changes = new List<string>();
        var actionPlans = Fake<IObligationConditionActionPlanRepository>.Create();
        // Action plans 1 and 2 are linked already.
        actionPlans.Fake.Answers["GetForAsync"] = _ => new[] { 1, 2 }.AsEnumerable();
        // args[1] is the action plan id. Returning Task.CompletedTask matters: for a plain Task
        // the proxy passes the answer back unchanged, so a null answer would fail when awaited.
        actionPlans.Fake.Answers["AddAsync"] = args => { changes.Add("+" + args[1]); return Task.CompletedTask; };
        actionPlans.Fake.Answers["RemoveAsync"] = args => { changes.Add("-" + args[1]); return Task.CompletedTask; };
        var manager = new ObligationConditionManager(Fake<IObligationConditionRepository>.Create().Instance, Fake<IDashboardManager>.Create().Instance,
            Fake<IDocumentRepository>.Create().Instance, Fake<IObjectLogRepository>.Create().Instance, Fake<ICustomUserDefinedFieldValueRepository>.Create().Instance,
            new AssociatedObjectUpdateService(), Linked<IObligationConditionThresholdRuleRepository>(), Linked<IObligationConditionMonitoringScheduleRepository>(),
            Linked<IObligationConditionCompletenessCheckerRepository>(), Linked<IObligationConditionScheduledTaskRepository>(), actionPlans.Instance,
            Fake<IUsersRepository>.Create().Instance);
        var condition = new ObligationCondition { Id = 9 };
        // The condition now wants plans 2 and 3. Against the stored 1 and 2, that means adding 3,
        // removing 1 and leaving 2 alone.
        condition.ActionPlanIds.Add(2);
        condition.ActionPlanIds.Add(3);

        await manager.UpdateAsync(condition, null);

        // The ordinal sort makes the check independent of call order; "+" (0x2B) sorts before "-"
        // (0x2D).
        Assert.Equal(new[] { "+3", "-1" }, changes.OrderBy(x => x, StringComparer.Ordinal));
    }

    [Fact]
    public async Task Adding_an_obligation_links_each_of_its_documents_once()
    {
        var documents = Fake<IDocumentRepository>.Create();
        // Each requested id comes back as a Document carrying that id.
        documents.Fake.Answers["GetByIdsAsync"] = args => (ICollection<Document>)((IEnumerable<int>)args[0]).Select(id => new Document { Id = id }).ToList();
        var obligations = Fake<IObligationRepository>.Create();
        // AddAsync answers the new obligation id, 5.
        obligations.Fake.Answers["AddAsync"] = _ => 5;
        // The same documents repository goes to both ObligationManager and DocumentManager, so
        // calls made through either are recorded in one list.
        var manager = Faked.Build<ObligationManager>(obligations.Instance, documents.Instance, Faked.Build<DocumentManager>(documents.Instance));
        var obligation = new Obligation();
        obligation.Documents.Add(new Document { Id = 3 });

        await manager.AddAsync(obligation, null);

        // Exactly one AssociateAsync call must be recorded for the single document.
        Assert.Single(documents.Fake.Calls, "AssociateAsync");
    }
}
