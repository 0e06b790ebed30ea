/*
 * Tests that audit history managers turn stored codes and numbers into translated labels. Each
 * manager gets fakes whose answers are set per member name. The translation fake returns "T:"
 * followed by its first argument, so an expected "T:X" shows that key X was passed for
 * translation. The history fakes return the given AuditHistory rows. Further tests cover missing
 * previous values, message rows that name their object, enumerating a result twice, and the
 * factory choosing a manager by type.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Enums.Auditing;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importing;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.BOL.Managers.Audits;
using RENBEBEX.BOL.Managers.Batches;
using RENBEBEX.BOL.Managers.Calculations;
using RENBEBEX.BOL.Managers.Contacts;
using RENBEBEX.BOL.Managers.Emails;
using RENBEBEX.BOL.Managers.Obligations;
using RENBEBEX.BOL.Managers.ScheduledTasks;
using RENBEBEX.BOL.Managers.Thresholds;
using Xunit;

namespace RENBEBEX.Tests.BOL;

/// <summary>Audit histories: stored codes read back as translated labels.</summary>
public class AuditHistoryTests
{
    private static ITranslationService Translations()
    {
        var translations = Fake<ITranslationService>.Create();
        // The "T:" prefix makes each translated value show which key was asked for.
        translations.Fake.Answers["GetTranslation"] = args => "T:" + args[0];
        return translations.Instance;
    }

    private static IAuditHistoryRepository History(string member, params AuditHistory[] rows)
    {
        var history = Fake<IAuditHistoryRepository>.Create();
        // The rows are returned for whichever member name the manager under test is expected to
        // call.
        history.Fake.Answers[member] = _ => rows.AsEnumerable();
        return history.Instance;
    }

    [Fact]
    public async Task A_factor_location_type_reads_as_the_label_of_its_stored_code()
    {
        // The stored location codes "DBASE" and "SAMPT" are expected to translate through the keys
        // AllLocations and ValuesPerSamplePoint.
        var manager = new FactorAuditHistoryManager(
            History("GetFactorHistoryAsync", new AuditHistory { Field = "LocationType", PreviousValue = "DBASE", NewValue = "SAMPT" }),
            Translations());

        var row = (await manager.GetHistoryAsync(7)).Single();

        Assert.Equal("T:AllLocations", row.PreviousValue);
        Assert.Equal("T:ValuesPerSamplePoint", row.NewValue);
    }

    [Fact]
    public async Task A_batch_import_status_reads_as_the_label_of_its_stored_number_and_a_message_names_its_object()
    {
        var arguments = Fake<IImportMessageArgumentRepository>.Create();
        // The message row below points at Site 42, and this argument supplies that object's name,
        // "North".
        arguments.Fake.Answers["GetForBatchAsync"] = _ =>
            new[] { new ImportMessageArgument { ObjectType = ObjectType.Site, ObjectId = 42, Name = "North" } }.AsEnumerable();
        var manager = new BatchAuditHistoryManager(
            History("GetBatchHistoryAsync",
                new AuditHistory { AuditType = AuditType.FieldEdit, Field = "ImportStatus", PreviousValue = "0", NewValue = "3" },
                new AuditHistory { AuditType = AuditType.FieldEdit, Field = "Status", NewValue = "Deleted" },
                new AuditHistory { AuditType = AuditType.MessageLog, ResourceKey = "{0}", ObjectType = ObjectType.Site, ObjectId = 42 }),
            Translations(), arguments.Instance);

        // Rows come back in the order given: the import status edit, the status edit, then the
        // message log row.
        var rows = (await manager.GetHistoryAsync(5)).ToList();

        // ImportStatus stores numbers: previous "0" becomes an empty string, and new "3" becomes
        // the key FailedDuplicates.
        Assert.Equal(string.Empty, rows[0].PreviousValue);
        Assert.Equal("T:FailedDuplicates", rows[0].NewValue);
        Assert.Equal("T:Deleted", rows[1].NewValue);
        // The message row with resource key "{0}" reads "T:North", the name from the argument with
        // the same object type and id.
        Assert.Equal("T:North", rows[2].NewValue);
    }

    [Fact]
    public void The_audit_factory_hands_out_the_contact_history_for_contacts_only()
    {
        var contacts = new ContactAuditHistoryManager(History("GetContactHistoryAsync"), Translations());
        // The factory is given only the contact manager.
        var factory = new AuditHistoryManagerFactory(contacts);

        // Asking for Contact yields that same instance; any other type throws
        // NotImplementedException.
        Assert.Same(contacts, factory.CreateManager(typeof(Contact)));
        Assert.Throws<NotImplementedException>(() => factory.CreateManager(typeof(string)));
    }

    [Fact]
    public async Task An_obligation_history_whose_first_status_has_no_previous_value_loads()
    {
        var obligations = Fake<IObligationRepository>.Create();
        obligations.Fake.Answers["GetHistoryAsync"] = _ => new[] { new AuditHistory { Field = "Status", NewValue = "Active" } }.AsEnumerable();
        var manager = new ObligationAuditManager(Translations(), obligations.Instance);

        // The only Status row has no PreviousValue, and loading must still work and leave it null.
        var row = (await manager.GetHistoryAsync(4)).Single();

        Assert.Equal("T:Active", row.NewValue);
        Assert.Null(row.PreviousValue);
    }

    [Fact]
    public async Task An_email_alert_history_whose_first_status_has_no_previous_value_loads()
    {
        // Same case as the obligation test: a first Status row without a previous value.
        var manager = new EmailAlertAuditManager(History("GetEmailAlertHistoryAsync", new AuditHistory { Field = "Status", NewValue = "Active" }), Translations());

        var row = (await manager.GetHistoryAsync(6)).Single();

        Assert.Equal("T:Active", row.NewValue);
        Assert.Null(row.PreviousValue);
    }

    [Fact]
    public async Task A_scheduled_task_history_read_twice_keeps_its_translated_status()
    {
        var tasks = Fake<IScheduledTaskRepository>.Create();
        tasks.Fake.Answers["GetHistoryAsync"] = _ => new[] { new AuditHistory { Field = "Status", NewValue = "Active" } }.AsEnumerable();
        // The result is enumerated twice below, by Assert.Single and again by Single(), and it
        // must still read "T:Active" the second time.
        var history = await new ScheduledTaskAuditManager(Translations(), tasks.Instance).GetHistoryAsync(3);

        Assert.Single(history);
        Assert.Equal("T:Active", history.Single().NewValue);
    }

    [Fact]
    public async Task A_threshold_rule_history_with_an_exceedance_period_of_none_loads()
    {
        var rules = Fake<IThresholdRuleRepository>.Create();
        // ExceedancePeriod stores numbers: "0" stays "0" untranslated, while "2" becomes the key
        // Day.
        rules.Fake.Answers["GetHistoryAsync"] = _ => new[] { new AuditHistory { Field = "ExceedancePeriod", PreviousValue = "0", NewValue = "2" } }.AsEnumerable();

        var row = (await new ThresholdRuleAuditHistoryManager(rules.Instance, Translations()).GetHistoryAsync(8)).Single();

        Assert.Equal(("0", "T:Day"), (row.PreviousValue, row.NewValue));
    }
}
