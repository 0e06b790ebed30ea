/*
 * Manages which named reports are shown or hidden for a selection. Exclusions are added and
 * removed through context procedures that record the updating desktop user. A filter can also be
 * saved directly with an explicit show flag. Reads either query the filter table for hidden
 * reports or map procedure rows to SelectionOutputFilter with AutoMapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.DAL.Entities.Selections;

namespace RENBEBEX.DAL.Repositories.Selections;

public class SelectionOutputFilterRepository : BaseRepository, ISelectionOutputFilterRepository
{
    private readonly IMapper _mapper;


    public SelectionOutputFilterRepository(Lazy<DataDBContext> context, IMapper mapper) : base(context)
    {
        _mapper = mapper;
    }

    public Task AddExclusionAsync(string reportName, int selectionId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // The report is excluded for this selection, and the change is stamped with the
            // updating desktop user.
            Context.AddOutputFilterExclusion(reportName, selectionId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task RemoveExclusionAsync(string reportName, int selectionId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.RemoveOutputFilterExclusion(reportName, selectionId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task<IEnumerable<string>> ReportsNotAvailableInSelectionAsync(int selectionId)
    {
        return AsyncHelper.Async<IEnumerable<string>>(() =>
        {
            // Queries the filter table directly, returning the report names whose bShow is false
            // for the selection. ToList runs the query before the task completes, so the caller
            // gets a finished list.
            return Context.tblSelectionOutputFilters.Where(x => x.lSelectionID == selectionId && x.bShow == false).Select(x => x.sReportName).ToList();
        });

    }

    public Task SaveSelectionOutputFilterAsync(int selectionOutputFilterId, int selectionId, string reportName, bool show)
    {
        return AsyncHelper.Async(() =>
        {
            // The filter id, selection, report name and show flag are passed through unchanged,
            // and any insert-or-update logic belongs to the context call.
            Context.SaveSelectionOutputFilter(selectionOutputFilterId, selectionId, reportName, show);
        });
    }

    public Task<IEnumerable<SelectionOutputFilter>> GetForSelectionAsync(int selectionId)
    {
        return AsyncHelper.Async(() =>
        {
            var dbFilters = Context.GetSelectionOutputFilters(selectionId);

            // The mapper configuration must define how the context's filter rows map to
            // SelectionOutputFilter.
            return _mapper.Map<IEnumerable<SelectionOutputFilter>>(dbFilters);
        });
    }
}
