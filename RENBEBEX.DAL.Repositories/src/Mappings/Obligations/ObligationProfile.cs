/*
 * Defines AutoMapper maps from the obligation database entities and stored-procedure results to
 * the domain obligation types, so repositories can turn rows into domain objects and, for the maps
 * marked reversible, turn domain objects back into rows. Each map pairs the prefixed column names
 * with the plain domain names one member at a time, and members not configured here are left to
 * AutoMapper's name matching. The maps are registered in the constructor, so they exist once the
 * profile is added to a mapper configuration.
 */
namespace RENBEBEX.DAL.Repositories.Mappings.Obligations
{
    public class ObligationProfile : BaseAlriViobaseProfile
    {
        public ObligationProfile()
        {
            // The three lookup maps for type, issuing authority and condition type share one
            // shape: an id, a name, and an integer status cast to StatusState. A status number
            // with no named enum member still casts without error, so it passes through as an
            // unnamed enum value.
            this.CreateMap<Entities.Obligations.tblObligation_Type, BOL.Domain.Obligations.ObligationType>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lObligationTypeID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sObligationTypeName))
                .ForMember(d => d.Status, o => o.MapFrom(s => (BOL.Domain.Enums.Infrastructure.StatusState)s.lStatusID))
                .ReverseMap();

            this.CreateMap<Entities.Obligations.tblIssuingAuthority, BOL.Domain.Obligations.ObligationIssuingAuthority>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lIssuingAuthorityID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sIssuingAuthorityName))
                .ForMember(d => d.Status, o => o.MapFrom(s => (BOL.Domain.Enums.Infrastructure.StatusState)s.lStatusID))
                .ReverseMap();

            this.CreateMap<Entities.Obligations.tblObligationConditionType, BOL.Domain.Obligations.ObligationConditionType>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lObligationConditionTypeID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sObligationConditionTypeName))
                .ForMember(d => d.Status, o => o.MapFrom(s => (BOL.Domain.Enums.Infrastructure.StatusState)s.lStatusID))
                .ReverseMap();

            this.CreateMap<RENBEBEX.DAL.Entities.Obligations.tblObligation, BOL.Domain.Obligations.Obligation>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lObligationID))
                .ForMember(d => d.Comment, o => o.MapFrom(s => s.sObligationComment))
                .ForMember(d => d.IssueDate, o => o.MapFrom(s => s.dtObligationIssue))
                .ForMember(d => d.IssuingBodyId, o => o.MapFrom(s => s.lIssuingBodyID))
                .ForMember(d => d.UpdateUserId, o => o.MapFrom(s => s.lUpdateUserID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sObligationName))
                .ForMember(d => d.Reference, o => o.MapFrom(s => s.sObligationReference))
                .ForMember(d => d.ReviewDate, o => o.MapFrom(s => s.dtObligationReview))
                .ForMember(d => d.TypeId, o => o.MapFrom(s => s.lObligationTypeID))
                .ForMember(d => d.IssuingBodyName, o => o.MapFrom(s => s.tblIssuingAuthority.sIssuingAuthorityName))
                .ForMember(d => d.TypeName, o => o.MapFrom(s => s.tblObligation_Type.sObligationTypeName))
                .ForMember(d => d.Update, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.Condition, o => o.Ignore())
                .ForMember(d => d.Documents, o => o.Ignore())
                .ForMember(d => d.Groups, o => o.Ignore())
                .ForMember(d => d.ComplianceStatus, o => o.Ignore())
                .ReverseMap();

            // The list result already carries the type and authority names as flat columns, so
            // TypeName and IssuingBodyName come straight from those columns. This map is one-way,
            // and IssuingBodyId and Update are not configured here.
            this.CreateMap<Results.Obligations.sproc_Obligations_List_Result, BOL.Domain.Obligations.Obligation>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lObligationID))
                .ForMember(d => d.IssueDate, o => o.MapFrom(s => s.dtObligationIssue))
                .ForMember(d => d.ReviewDate, o => o.MapFrom(s => s.dtObligationReview))
                .ForMember(d => d.TypeId, o => o.MapFrom(s => s.lObligationTypeID))
                .ForMember(d => d.Comment, o => o.MapFrom(s => s.sObligationComment))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sObligationName))
                .ForMember(d => d.Reference, o => o.MapFrom(s => s.sObligationReference))
                .ForMember(d => d.TypeName, o => o.MapFrom(s => s.sObligationTypeName))
                .ForMember(d => d.IssuingBodyName, o => o.MapFrom(s => s.sIssuingAuthorityName))
                .ForMember(d => d.Condition, o => o.Ignore())
                .ForMember(d => d.UpdateUserId, o => o.MapFrom(s => s.lUpdateUserID))
                .ForMember(d => d.Documents, o => o.Ignore())
                .ForMember(d => d.Groups, o => o.Ignore())
                .ForMember(d => d.ComplianceStatus, o => o.Ignore());

            // Only the id is renamed here; all other members rely on matching names.
            this.CreateMap<RENBEBEX.DAL.Entities.Obligations.tblObligationGroup, BOL.Domain.Obligations.ObligationGroup>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lObligationGroupId))
                .ReverseMap();

            this.CreateMap<RENBEBEX.DAL.Entities.Obligations.tblObligationCondition, BOL.Domain.Obligations.ObligationCondition>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lConditionID))
                .ForMember(d => d.Comment, o => o.MapFrom(s => s.sConditionComment))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sConditionName))
                .ForMember(d => d.UpdateUserId, o => o.MapFrom(s => s.lUpdateUserID))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.ResponsibleContact, o => o.MapFrom(s => s.lResponsibleContactId))
                .ForMember(d => d.TypeId, o => o.MapFrom(s => s.lObligationConditionTypeID))
                .ForMember(d => d.IsCompliant, o => o.MapFrom(s => s.bCompliant))
                .ForMember(d => d.IsSignificant, o => o.MapFrom(s => s.bSignificant))
                .ForMember(d => d.Status, o => o.MapFrom(s => (BOL.Domain.Enums.Infrastructure.StatusState)s.lStatusID))
                .ForMember(d => d.ConditionStatus, o => o.Ignore())
                .ForMember(d => d.Documents, o => o.Ignore())
                .ReverseMap();

            // Sets only ID on DuplicateEntity, taking it from the matched obligation id, and this
            // map runs in one direction only.
            this.CreateMap<DAL.Results.Obligations.CheckObligationNameResult, BOL.ClientData.DuplicateEntity>()
                .ForMember(d => d.ID, o => o.MapFrom(s => s.lObligationID));
        }
    }
}
