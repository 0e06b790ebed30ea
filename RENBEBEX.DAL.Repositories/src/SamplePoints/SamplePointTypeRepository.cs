/*
 * Reads and writes sample point types and their links to selections, each through a single context
 * call wrapped by AsyncHelper.Async. Read methods map context results to SamplePointType with
 * AutoMapper, while writes pass plain fields. Every method that changes data takes a
 * UserPrincipalities, and the result of its GetUpdateDesktopUserId is sent as the last argument.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using RENBEBEX.DAL.Entities;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;
using AutoMapper.Internal;
using RENBEBEX.BOL.Domain.SamplePoints;

namespace RENBEBEX.DAL.Repositories.SamplePoints
{
    public class SamplePointTypeRepository : BaseRepository, ISamplePointTypeRepository
    {
        private readonly IMapper _mapper;

        public SamplePointTypeRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<SamplePointType>> GetAllAsync() => AsyncHelper.Async(() =>
        {
            var samplePointTypeResults = Context.GetSamplePointTypes();

            return _mapper.Map<IEnumerable<SamplePointType>>(samplePointTypeResults);
        });

        public Task<SamplePointType> GetAsync(int samplePointTypeId) => AsyncHelper.Async(() =>
        {
            var sampalePointTypeResult = Context.GetSamplePointType(samplePointTypeId);

            return _mapper.Map<SamplePointType>(sampalePointTypeResult);
        });

        public Task<SamplePointType> GetByNameAsync(string name) => AsyncHelper.Async(() =>
        {
            // Calls the string overload of GetSamplePointType, where GetAsync above uses the int
            // overload.
            var sampalePointTypeResult = Context.GetSamplePointType(name);

            return _mapper.Map<SamplePointType>(sampalePointTypeResult);
        });

        public Task<IEnumerable<SamplePointType>> GetForStatusFilterAsync(StatusFilter statusFilter) => AsyncHelper.Async(() =>
        {
            // The filter's Active and Deleted values are passed straight through; which types
            // match is left to the context call.
            var samplePointTypeResult = Context.GetSamplePointTypesWithStatus(statusFilter.Active, statusFilter.Deleted);

            return _mapper.Map<IEnumerable<SamplePointType>>(samplePointTypeResult);
        });

        public Task<IEnumerable<int>> GetForSelectionAsync(int selectionId) => AsyncHelper.Async(() =>
        {
            var samplePointTypeIds = Context.GetSamplePointTypesForSelection(selectionId);

            // Select is deferred, so the Id projection runs when the caller enumerates the result,
            // after the task has completed, not inside AsyncHelper.Async.
            return samplePointTypeIds.Select(x => x.Id);
        });

        public Task LinkToSelectionAsync(int selectionId, int samplePointTypeId, UserPrincipalities userPrincipalities) => AsyncHelper.Async(() =>
        {
            Context.LinkSamplePointTypeToSelection(selectionId, samplePointTypeId, userPrincipalities.GetUpdateDesktopUserId());
        });

        public Task UnlinkFromSelectionAsync(int selectionId, int samplePointTypeId, UserPrincipalities userPrincipalities) => AsyncHelper.Async(() =>
        {
            Context.UnlinkSamplePointTypeFromSelection(selectionId, samplePointTypeId, userPrincipalities.GetUpdateDesktopUserId());
        });

        public Task<int> AddAsync(SamplePointType samplePointType, UserPrincipalities userPrincipalities) => AsyncHelper.Async(() =>
        {           
            // A null IsViewLog is sent as the default value of its underlying type. The int
            // returned by AddSamplePointType becomes the task's result.
            return Context.AddSamplePointType(samplePointType.Name, samplePointType.IsViewLog.GetValueOrDefault(), userPrincipalities.GetUpdateDesktopUserId());
        });

        public Task UpdateAsync(SamplePointType samplePointType, UserPrincipalities userPrincipalities) => AsyncHelper.Async(() =>
        {
            // The type is identified by samplePointType.Id. Name and the IsViewLog value,
            // defaulted as in AddAsync, are sent alongside it.
            Context.UpdateSamplePointType(samplePointType.Id, samplePointType.Name, samplePointType.IsViewLog.GetValueOrDefault(), userPrincipalities.GetUpdateDesktopUserId());
        });
    }
}
