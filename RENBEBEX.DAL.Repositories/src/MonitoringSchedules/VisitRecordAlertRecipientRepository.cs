/*
 * Adds, lists and removes alert recipients for a visit record, keyed by contact id. The alert type
 * is sent to the context as a byte. Reading turns each recipient row's boolean flags back into
 * (AlertType, contact id) pairs, so no mapper is needed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Entities.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordAlertRecipientRepository : BaseRepository, IVisitRecordAlertRecipientRepository
{
    public VisitRecordAlertRecipientRepository(System.Lazy<DataDBContext> lazyContext) : base(lazyContext)
    {
    }
    
    public Task AddAsync(int visitId, AlertType alertType, int contactId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.AddVisitRecordAlertRecipient(visitId, (byte)alertType, contactId);
        });
    }
    
    /// <summary>
    /// A row can hold several flags at once and yields one pair per true flag. For example, contact
    /// 7 with bReminder and bStatusReport set gives (Reminder, 7) then (StatusReport, 7). A row
    /// with no flags set gives nothing.
    /// </summary>
    public Task<IEnumerable<KeyValuePair<AlertType, int>>> GetForAsync(int visitId)
    {
        return AsyncHelper.Async<IEnumerable<KeyValuePair<AlertType, int>>>(() =>
        {
            var recipients = Context.GetVisitRecordAlertRecipients(visitId);
            var list = new List<KeyValuePair<AlertType, int>>();

            // Pairs follow the row order, and within a row the flag order below. That order is
            // MissingResults, MissingSamples, Reminder, SamplingComplete, StatusReport,
            // FieldReport.
            foreach (var recipient in recipients)
            {
                if (recipient.bMissingResults)
                {
                    list.Add(new KeyValuePair<AlertType, int>(AlertType.MissingResults, recipient.lContactId));
                }
                if (recipient.bMissingSamples)
                {
                    list.Add(new KeyValuePair<AlertType, int>(AlertType.MissingSamples, recipient.lContactId));
                }
                
                if (recipient.bReminder)
                {
                    list.Add(new KeyValuePair<AlertType, int>(AlertType.Reminder, recipient.lContactId));
                }
                
                if (recipient.bSamplingComplete)
                {
                    list.Add(new KeyValuePair<AlertType, int>(AlertType.SamplingComplete, recipient.lContactId));
                }
                
                if (recipient.bStatusReport)
                {
                    list.Add(new KeyValuePair<AlertType, int>(AlertType.StatusReport, recipient.lContactId));
                }
                
                // The bSendFieldReport column is reported as AlertType.FieldReport.
                if (recipient.bSendFieldReport)
                {
                    list.Add(new KeyValuePair<AlertType, int>(AlertType.FieldReport, recipient.lContactId));
                }
            }
            
            return list;
        });
    }

    public Task RemoveAsync(int visitId, AlertType alertType, int contactId)
    {
        return AsyncHelper.Async(() =>
        {
            // Uses the same byte cast as AddAsync, so both address rows the same way.
            Context.RemoveVisitRecordAlertRecipient(visitId, (byte)alertType, contactId);
        });
    }
}
