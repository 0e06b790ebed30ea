/*
 * Records visit checkouts and check-ins directly in the tblVisitRecord_Checkouts table through
 * Entity Framework. It also reads checkout details through a stored procedure. Checkout adds a row
 * and returns its id. Check-in finds that row by id and stamps the check-in time and cancel flag.
 * Both report failure when SaveChangesAsync writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Interfaces.Repositories;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordCheckoutRepository : BaseRepository, IVisitRecordCheckoutRepository
{
    private readonly IMapper _mapper;
        
    public VisitRecordCheckoutRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    /// <summary>
    /// The lookup runs synchronously before the first await. SingleOrDefault throws if more than
    /// one row has this id.
    /// </summary>
    public async Task<bool> CheckInVisitAsync(int checkoutId, bool isCancelled)
    {
        var checkout =
            Context.tblVisitRecord_Checkouts.Where(x => x.lVisitRecordCheckOutID == checkoutId).SingleOrDefault();

        if (checkout == null)
        {
            return true; //Checkout must have already been deleted as a result of check out being completed
        }
            
        // Uses the server's local time, as CheckoutVisitAsync does for dtCheckout.
        checkout.dtCheckin = DateTime.Now;
        checkout.bCancelled = isCancelled;

        var saveResult = await Context.SaveChangesAsync().ConfigureAwait(false);

        // SaveChangesAsync returns the count of entries written, so 0 means the update did not
        // persist and the method returns false.
        if (saveResult <= 0)
        {
            return false;
        }

        return true;
    }
    
    /// <summary>
    /// Returns 0 when the save writes nothing. Otherwise it returns the id read back from the
    /// tracked entity after saving.
    /// </summary>
    public async Task<int> CheckoutVisitAsync(int visitRecordId, int userId, string deviceName)
    {
        var tblCheckout = new tblVisitRecord_Checkouts()
        {
            lVisitRecordID = visitRecordId,
            lUserID = userId,
            sDevice = deviceName,
            dtCheckout = DateTime.Now
        };
        Context.tblVisitRecord_Checkouts.Add(tblCheckout);

        var saveResult = await Context.SaveChangesAsync().ConfigureAwait(false);

        if (saveResult <= 0)
        {
            return 0;
        }

        return tblCheckout.lVisitRecordCheckOutID;
    }
    
    public Task<IEnumerable<CheckedOutVisitInfo>> GetCheckedOutVisitInfoAsync(int visitRecordId)
    {
        return AsyncHelper.Async(() =>
        {
            // ToList runs the procedure inside the delegate, before mapping. The arguments 0 and
            // "~" are passed as they are.
            var checkouts = Context.usp_VisitRecord_ListCheckouts(visitRecordId, 0, "~").ToList();
            //Need to really map through the chain as the results are inherited
            return _mapper.Map<IEnumerable<CheckedOutVisitInfo>>(checkouts);
        });
    }

    public Task<int?> GetVisitRecordIdAsync(int checkoutId)
    {
        // Projecting to int? makes a missing checkout give null instead of 0. More than one match
        // throws.
        return Context.tblVisitRecord_Checkouts.Where(x => x.lVisitRecordCheckOutID == checkoutId).Select(x => (int?)x.lVisitRecordID).SingleOrDefaultAsync();
    }
}
