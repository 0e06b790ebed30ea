/*
 * Saves raw upload text as a VisitRecordUploadRawData row and later records a batch and checkout
 * on that row. Each write is committed with SaveChangesAsync.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordUploadRawDataRepository : BaseRepository, IVisitRecordUploadRawDataRepository
{
    public VisitRecordUploadRawDataRepository(
        Lazy<DataDBContext> lazyContext
    ) : base(lazyContext)
    {
    }

    public async Task<int> AddAsync(string uploadData)
    {
        var uploadRawData = new VisitRecordUploadRawData
        {
            UploadedData = uploadData
        };

        Context.VisitRecordUploadRawDataItems.Add(uploadRawData);

        await Context.SaveChangesAsync()
                     .ConfigureAwait(false);
        // EF Core sets the database-generated Id on the entity during SaveChangesAsync, so it can
        // be read here.
        return uploadRawData.Id;
    }

    public async Task UpdateAsync(int uploadRawDataId, int batchId, int checkoutId)
    {
        int? validatedCheckoutId = null;

        // A checkout ID is kept only if tblVisitRecord_Checkouts has that row. For example,
        // checkout 42 with no row saves CheckoutId as null, but BatchId is still set.
        if (Context.tblVisitRecord_Checkouts.Any(x => x.lVisitRecordCheckOutID == checkoutId))
        {
            validatedCheckoutId = checkoutId;
        }

        var entity = Context.VisitRecordUploadRawDataItems.SingleOrDefault(x => x.Id == uploadRawDataId);
        if (entity != null)
        {
            entity.BatchId = batchId;
            entity.CheckoutId = validatedCheckoutId;
            await Context.SaveChangesAsync()
                         .ConfigureAwait(false);
        }
    }
}
