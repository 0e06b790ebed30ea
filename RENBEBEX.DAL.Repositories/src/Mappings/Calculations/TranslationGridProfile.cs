/*
 * Maps flat result rows, whose columns carry type prefixes such as l, s, dt, b and y, onto the
 * calculation domain's translation grid objects and their source-to-target value pairs. The
 * constructor registers both AutoMapper maps, so they exist as soon as the profile is built and
 * added to a mapper configuration.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.DAL.Results.Calculations;

namespace RENBEBEX.DAL.Repositories.Mappings.Calculations
{
    public class TranslationGridProfile : BaseAlriViobaseProfile
    {
        public TranslationGridProfile()
        {
            // The integer columns are cast straight to enums; a C# cast does not check the value,
            // so a number with no matching member is kept as is rather than rejected.
            CreateMap<TranslationGridResult, TranslationGrid>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lTranslationId))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdateUsername, o => o.MapFrom(s => s.sUpdateUser))
                .ForMember(d => d.SourceVariableId, o => o.MapFrom(s => s.lSourceVarId))
                .ForMember(d => d.TargetVariableId, o => o.MapFrom(s => s.lTargetVarId))
                .ForMember(d => d.TargetDataSourceId, o => o.MapFrom(s => s.lTargetSourceId))
                .ForMember(d => d.TargetSampleTypeId, o => o.MapFrom(s => s.lTargetSampleTypeId))
                .ForMember(d => d.AllDataSources, o => o.MapFrom(s => s.bAllSources))
                .ForMember(d => d.AllSampleTypes, o => o.MapFrom(s => s.bAllSampleTypes))
                .ForMember(d => d.NumericMatchingOption, o => o.MapFrom(s => (TranslationGridNumericMatchingOption)s.yNumericMatchingOption))
                .ForMember(d => d.ObjectType, o => o.MapFrom(s => (LocationObjectType)s.lObjectTypeId))
                .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusId))
                .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted));

            // Only these three members are set explicitly; any other destination member falls back
            // to AutoMapper's same-name matching.
            CreateMap<TranslationGridDataResult, TranslationGridData>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lTranslationDataId))
                .ForMember(d => d.SourceValue, o => o.MapFrom(s => s.sSourceVal))
                .ForMember(d => d.TargetValue, o => o.MapFrom(s => s.sTargetVal));
        }
    }
}
