/*
 * Adds, removes and lists the contacts that receive alerts for one monitoring schedule. Writes
 * send the alert type as a byte, with the contact ID and the user ID from GetUpdateDesktopUserId.
 * The hierarchical read passes CurrentCultureName and maps the rows with AutoMapper. GetForAsync
 * does not use the mapper: it expands each context row, which holds one flag per alert type, into
 * separate recipient items by hand.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class MonitoringScheduleAlertRecipientRepository : BaseRepository, IMonitoringScheduleAlertRecipientRepository
{
    /// <summary>
    /// Flag value that marks a recipient as inherited. Any other positive flag yields an item with
    /// IsInherited false, and a flag of zero or less yields no item.
    /// </summary>
    private const byte _isInheritedValue = 2;

    private readonly IMapper _mapper;

    public MonitoringScheduleAlertRecipientRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
        : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task AddAsync(int monitoringScheduleId, AlertType alertType, int contactId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.AddMonitoringScheduleAlertRecipient(monitoringScheduleId, (byte)alertType, contactId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task<IEnumerable<RecipientInheritedItem>> GetForAsync(int monitoringScheduleId)
    {
        // The explicit type argument makes the task's result IEnumerable rather than List, as the
        // method's return type needs, since a Task of List does not convert to a Task of
        // IEnumerable.
        return AsyncHelper.Async<IEnumerable<RecipientInheritedItem>>(() =>
        {
            var results = Context.GetMonitoringScheduleAlertRecipients(monitoringScheduleId);

            var items = new List<RecipientInheritedItem>();
            // Each row yields zero to six items in a fixed order, and an empty result gives an
            // empty list. For example, a row with tMissingResults 2, tReminder 1 and all other
            // flags 0 gives a NonConformingResult item with IsInherited true, then a NoData item
            // with IsInherited false, both with the row's lContactId.
            foreach (var result in results)
            {
                // Flag columns and alert types pair as follows: tMissingResults with
                // NonConformingResult, tMissingSamples with MissedQuantity, tReminder with NoData,
                // tSamplingComplete with FieldStatusReport, tStatusReport with DataStatusReport,
                // and tFieldReport with QCDataReport. The column names differ from the alert type
                // names, so keep these pairings when editing.
                if (result.tMissingResults > 0)
                {
                    items.Add(new RecipientInheritedItem
                    {
                        AlertType = AlertType.NonConformingResult,
                        ContactId = result.lContactId,
                        IsInherited = result.tMissingResults == _isInheritedValue
                    });
                }

                if (result.tMissingSamples > 0)
                {
                    items.Add(new RecipientInheritedItem
                    {
                        AlertType = AlertType.MissedQuantity,
                        ContactId = result.lContactId,
                        IsInherited = result.tMissingSamples == _isInheritedValue
                    });
                }

                if (result.tReminder > 0)
                {
                    items.Add(new RecipientInheritedItem
                    {
                        AlertType = AlertType.NoData,
                        ContactId = result.lContactId,
                        IsInherited = result.tReminder == _isInheritedValue
                    });
                }

                if (result.tSamplingComplete > 0)
                {
                    items.Add(new RecipientInheritedItem
                    {
                        AlertType = AlertType.FieldStatusReport,
                        ContactId = result.lContactId,
                        IsInherited = result.tSamplingComplete == _isInheritedValue
                    });
                }

                if (result.tStatusReport > 0)
                {
                    items.Add(new RecipientInheritedItem
                    {
                        AlertType = AlertType.DataStatusReport,
                        ContactId = result.lContactId,
                        IsInherited = result.tStatusReport == _isInheritedValue
                    });
                }

                if (result.tFieldReport > 0)
                {
                    items.Add(new RecipientInheritedItem
                    {
                        AlertType = AlertType.QCDataReport,
                        ContactId = result.lContactId,
                        IsInherited = result.tFieldReport == _isInheritedValue
                    });
                }
            }

            return items;
        });
    }

    public Task<IEnumerable<HierarchicalAlertRecipient>> GetHierarchicalForAsync(int monitoringScheduleId)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetHierarchicalAlertRecipientsForMonitoringSchedule(monitoringScheduleId, CurrentCultureName);

            return _mapper.Map<IEnumerable<HierarchicalAlertRecipient>>(results);
        });
    }

    public Task RemoveAsync(int monitoringScheduleId, AlertType alertType, int contactId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.RemoveMonitoringScheduleAlertRecipient(monitoringScheduleId, (byte)alertType, contactId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }
}
