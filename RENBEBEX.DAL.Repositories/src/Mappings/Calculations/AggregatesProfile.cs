/*
 * Registers AutoMapper maps that turn aggregate result rows into domain objects: full rows become
 * Aggregate, and list rows become CalculationListItem entries tagged as aggregates. Most optional
 * numeric columns store 0 for "no value", and the maps turn that 0 into null.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.DAL.Entities;
using RENBEBEX.DAL.Results;
using RENBEBEX.DAL.Results.Calculations;
using System.Linq;

namespace RENBEBEX.DAL.Repositories.Mappings.Calculations
{
    public class AggregatesProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// Both maps are declared here, after the base constructor has run.
        /// </summary>
        public AggregatesProfile(): base()
        {
            // Zero means null for the IDs, Function and Value, so a stored 0 cannot survive the
            // trip. For example, dValue 0.0 gives Value null, while 2.5 stays 2.5. Cycle is
            // different: it becomes null only when yCycle is null, so a yCycle of 0 is cast to
            // AggregateCycle value 0. Status is cast directly from lStatusID, so an ID with no
            // matching Status member still produces a value. CycleFrom, CycleTo and the date
            // bounds are copied unchanged.
            CreateMap<DAL.Results.Calculations.AggregateResult, BOL.Domain.Calculations.Aggregate>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lAggregateID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sAggName))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtLastUpdate))
                .ForMember(d => d.UpdateUsername, o => o.MapFrom(s => s.sUpdateUser))
                .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted))
                .ForMember(d => d.Status, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Objects.Status)s.lStatusID))
                .ForMember(d => d.IsActive, o => o.MapFrom(s => s.bActive))
                .ForMember(d => d.VariableId, o => o.MapFrom(s => s.lVariableID == 0 ? (int?)null : s.lVariableID))
                .ForMember(d => d.Function, o => o.MapFrom(s => s.yFunction == 0 ? (int?)null : (int)s.yFunction))
                .ForMember(d => d.Value, o => o.MapFrom(s => s.dValue == 0 ? (double?)null : s.dValue))
                .ForMember(d => d.TargetVariableId, o => o.MapFrom(s => s.lTargetVariableID == 0 ? (int?)null : s.lTargetVariableID))
                .ForMember(d => d.TargetDataSourceId, o => o.MapFrom(s => s.lTargetSourceID == 0 ? (int?)null : s.lTargetSourceID))
                .ForMember(d => d.FrequencyId, o => o.MapFrom(s => s.lFrequencyId == 0 ? (int?)null : s.lFrequencyId))
                .ForMember(d => d.StartId, o => o.MapFrom(s => s.lStartId == 0 ? (int?)null : s.lStartId))
                .ForMember(d => d.Cycle, o => o.MapFrom(s => s.yCycle == null ? (AggregateCycle?)null : (AggregateCycle)s.yCycle))
                .ForMember(d => d.CycleFrom, o => o.MapFrom(s => s.yCycleFrom))
                .ForMember(d => d.CycleTo, o => o.MapFrom(s => s.yCycleTo))
                .ForMember(d => d.CycleDateFrom, o => o.MapFrom(s => s.dtFrom))
                .ForMember(d => d.CycleDateTo, o => o.MapFrom(s => s.dtTo))
                .ForMember(d => d.IncludeAllDataSources, o => o.MapFrom(s => s.bAllSources))
                .ForMember(d => d.IncludeAllSampleTypes, o => o.MapFrom(s => s.bAllSampleTypes));

            // CalculationType is a constant and is not read from the row, so every item built by
            // this map is tagged Aggregate.
            CreateMap<DAL.Results.Calculations.sp_List_Aggregate_Result, BOL.Domain.Calculations.CalculationListItem>()
                .ForMember(d => d.Id,               o => o.MapFrom(s => s.lAggregateID))
                .ForMember(d => d.IsActive,         o => o.MapFrom(s => s.bActive))
                .ForMember(d => d.CalculationType,  o => o.MapFrom(s => CalculationType.Aggregate))
                .ForMember(d => d.Name,             o => o.MapFrom(s => s.sAggName));
        }
    }
}
