/*
 * Adds, lists and removes alert attachments for a visit record, keyed by visit id, alert type and
 * code. Each method wraps one context call in AsyncHelper.Async. The alert type is passed to the
 * context as an int, and the list is mapped to (AlertType, string) pairs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordAlertAttachmentRepository : BaseRepository, IVisitRecordAlertAttachmentRepository
{
    private readonly IMapper _mapper;
        
    public VisitRecordAlertAttachmentRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }
    
    public Task AddAsync(int visitId, AlertType alertType, string code, string name)
    {
        return AsyncHelper.Async(() =>
        { 
            //We need to limit the name to 400 characters, as the database column is nvarchar(400)
            var nameTruncated = name.Length > 400 ? name.Substring(0, 400) : name;
            // With the cut applied above, a 450-character name is stored as its first 400
            // characters, while a 400-character name passes unchanged. Name must not be null,
            // since its Length is read.
            Context.AddVisitRecordAlertAttachment(visitId, (int)alertType, code, nameTruncated);
        });
    }

    public Task<IEnumerable<KeyValuePair<AlertType, string>>> GetForAsync(int visitId)
    {
        return AsyncHelper.Async(() =>
        {
            var contacts = Context.GetVisitRecordAlertAttachments(visitId);
            // The mapper decides which string goes into each pair.
            return _mapper.Map<IEnumerable<KeyValuePair<AlertType, string>>>(contacts);
        });
    }

    public Task RemoveAsync(int visitId, AlertType alertType, string code)
    {
        return AsyncHelper.Async(() =>
        { 
            // Removal matches on all three values, so the code must be the same one used in
            // AddAsync.
            Context.RemoveVisitRecordAlertAttachment(visitId, (int)alertType, code);
        });
    }
}
