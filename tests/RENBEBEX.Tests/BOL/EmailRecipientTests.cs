/*
 * Tests AlertRecipientManager in two ways. A hand-written RecipientRepository checks a recipient
 * retry, and Fake<T> proxies check a settings round trip. RecipientRepository holds one stored
 * recipient and captures whatever SaveAsync receives, so the test can compare object identity and
 * field values after the call.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.BOL.Managers.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options;
using RENBEBEX.BOL.Services.AssociatedObjects;
using Xunit;

namespace RENBEBEX.Tests.BOL;

public class EmailRecipientTests
{
    private class RecipientRepository : IOutgoingEmailRecipientRepository
    {
        /// <summary>
        /// The stored recipient has status 2 and 3 attempts. The retry is expected to reset the
        /// status to 0 and leave Attempts unchanged.
        /// </summary>
        public OutgoingEmailRecipient Stored = new OutgoingEmailRecipient { Id = 7, Status = 2, Attempts = 3 };
        public OutgoingEmailRecipient Saved;

        public Task<IEnumerable<OutgoingEmailRecipient>> GetForAsync(int emailId) => Task.FromResult<IEnumerable<OutgoingEmailRecipient>>(new[] { Stored });
        /// <summary>
        /// Any id other than 7 yields null.
        /// </summary>
        public Task<OutgoingEmailRecipient> GetAsync(int id) => Task.FromResult(id == Stored.Id ? Stored : null);
        public Task<int> SaveAsync(OutgoingEmailRecipient emailRecipient) { Saved = emailRecipient; return Task.FromResult(emailRecipient.Id); }
    }

    [Fact]
    public async Task A_failed_recipient_retried_is_saved_as_pending_again_so_the_sender_picks_it_up()
    {
        var repository = new RecipientRepository();
        // Only the fourth constructor argument, the recipient repository, is supplied. The other
        // eight are null.
        var manager = new AlertRecipientManager(null, null, null, repository, null, null, null, null, null);

        await manager.RetryRecipientAsync(7);

        // Assert.Same proves the stored object itself was saved, not a copy of it.
        Assert.Same(repository.Stored, repository.Saved);
        Assert.Equal(0, repository.Saved.Status);
        Assert.Equal(3, repository.Saved.Attempts);
    }

    /// <summary>
    /// GetAllAsync yields each given address paired with its index as key; one address gives the
    /// single pair 0 to that address. With no addresses the list is empty.
    /// </summary>
    private static (T Instance, Fake<T> Fake) Stored<T>(params string[] addresses) where T : class
    {
        var repository = Fake<T>.Create();
        repository.Fake.Answers["GetAllAsync"] = _ => addresses.Select((x, i) => new KeyValuePair<int, string>(i, x));
        return repository;
    }

    [Fact]
    public async Task Settings_saved_unchanged_outside_only_senders_mode_keep_the_stored_only_senders()
    {
        var options = Fake<IOptionsRepository>.Create();
        options.Fake.Answers["GetSenderResponseModeAsync"] = _ => SenderResponseMode.Always;
        var onlySenders = Stored<IAlertRecipientOnlySenderRepository>("site@example.org");
        var manager = Faked.Build<AlertRecipientManager>(options.Instance, onlySenders.Instance, Stored<IAlertRecipientAlwaysNotifyRepository>().Instance,
            Stored<IAlertRecipientNotifyOnIssueRepository>().Instance, new AssociatedObjectUpdateService());

        // The settings read back are saved unchanged.
        await manager.SaveSettingsAsync(await manager.GetSettingsAsync());

        // No DeleteAsync call recorded means the stored only-sender survived the save.
        Assert.DoesNotContain("DeleteAsync", onlySenders.Fake.Calls);
    }
}
