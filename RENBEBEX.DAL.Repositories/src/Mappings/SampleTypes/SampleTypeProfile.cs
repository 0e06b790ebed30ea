/*
 * Defines AutoMapper conversions for sample types between database entities, stored procedure
 * result rows and domain or client models. Each CreateMap call registers one source-to-destination
 * pair, and members that need renaming, converting or skipping are configured explicitly on that
 * pair.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.DAL.Entities.SampleTypes;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.DAL.Results.SampleTypes;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using DomainSampleType = RENBEBEX.BOL.Domain.SampleTypes.SampleType;
using FilteredSampleType = RENBEBEX.BOL.Domain.SampleTypes.FilteredSampleType;
using FieldSampleType = RENBEBEX.BOL.Domain.SampleTypes.FieldSampleType;
using QacSampleType = RENBEBEX.BOL.Domain.SampleTypes.QacSampleType;

namespace RENBEBEX.DAL.Repositories.Mappings.SampleTypes
{
    public class SampleTypeProfile : BaseAlriViobaseProfile
    {
        public SampleTypeProfile()
        {
            CreateMap<SampleType, FilteredSampleType>();

            // The result row's column names differ from the model's, so Id, RuleId and Name are
            // mapped by hand, while the members set to Ignore get no value from the row.
            CreateMap<usp_VisitRecord_ListSampleType_Result, FieldSampleType>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSampleTypeID))
                .ForMember(d => d.RuleId, o => o.MapFrom(s => s.lsampletypespecialruleid))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sSampleType))
                .ForMember(d => d.Description, o => o.Ignore())
                .ForMember(d => d.DateChanged, o => o.Ignore())
                .ForMember(d => d.SamplePointId, o => o.Ignore())
                .ForMember(d => d.SpecialRuleId, o => o.Ignore());

            // ReverseMap adds the domain-to-entity direction as well, so a single registration
            // serves both reads and writes.
            CreateMap<SampleType, DomainSampleType>()
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                .ReverseMap();

            // RuleId is filled from the entity's SpecialRuleId, and DateChanged is left unset.
            CreateMap<SampleType, FieldSampleType>()
                .ForMember(d => d.DateChanged, o => o.Ignore())
                 .ForMember(d => d.RuleId, o => o.MapFrom(s => s.SpecialRuleId));

            // Add a mapping for the DAL Entity to the BOL Domain Model
            CreateMap<SampleType, QacSampleType>()
                .ForMember(d => d.RuleId, o => o.MapFrom(s => s.SpecialRuleId))
                .ForMember(d => d.SamplePoint, o => o.Ignore());

            // The rule's name has spaces removed first, then hyphens, so "Field - Blank" with id 3
            // becomes the pair (3, "FieldBlank").
            CreateMap<SampleTypeSpecialRuleResult, KeyValuePair<int, string>>()
               .ConstructUsing(s => new KeyValuePair<int, string>(
                    s.lSampleTypeSpecialRuleId,
                    s.sSampleTypeSpecialRule.Replace(" ", string.Empty).Replace("-", string.Empty)));

            // The single name fills both LongName and ShortName, and the numeric deleted flag
            // becomes true only when it equals 1, so 0 or 2 both give false.
            CreateMap<CheckSampleTypeNameResult, RENBEBEX.BOL.ClientData.DuplicateEntity>()
                .ForMember(d => d.ID, o => o.MapFrom(s => s.lSampleTypeId))
                .ForMember(d => d.LongName, o => o.MapFrom(s => s.sName))
                .ForMember(d => d.ShortName, o => o.MapFrom(s => s.sName))
                .ForMember(d => d.bDeleted, o => o.MapFrom(s => s.bDeleted == 1));
        }
    }
}
