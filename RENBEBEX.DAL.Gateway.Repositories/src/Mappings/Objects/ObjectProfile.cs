/*
 * Configures AutoMapper maps from gateway result rows: a KeyValueResult becomes a key-value pair
 * keyed by a plain int or by WidgetType, and an AuditHistoryResult becomes an AuditHistory whose
 * nullable integer codes turn into nullable enums.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Auditing;
using RENBEBEX.BOL.Domain.Enums.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.DAL.Gateway.Results.Objects;
using System.Collections.Generic;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.Objects
{
    public class ObjectProfile : BaseAlriViobaseProfile
    {
        public ObjectProfile()
        {
            // ConstructUsing is needed because KeyValuePair has no settable members, so the pair
            // is built from Id and Name.
            CreateMap<KeyValueResult, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Name));

            // The cast does not check Id against WidgetType's members; an Id of 99 with no
            // matching member still yields (WidgetType)99.
            CreateMap<KeyValueResult, KeyValuePair<WidgetType, string>>()
                .ConstructUsing(s => new KeyValuePair<WidgetType, string>((WidgetType)s.Id, s.Name));

            CreateMap<AuditHistoryResult, AuditHistory>()
                .ForMember(d => d.ObjectType, o => o
                    .MapFrom((s, _) =>
                    {
                        // A null lObjectTypeId maps to a null ObjectType rather than the enum's
                        // zero value, so a missing type is kept apart from a real one.
                        if (s.lObjectTypeId.HasValue)
                        {
                            return (ObjectType)s.lObjectTypeId.Value;
                        }
                        return default(ObjectType?);
                    }))
                .ForMember(d => d.AuditType, o => o
                    .MapFrom((s, _) =>
                    {
                        // Same rule as ObjectType: null stays null, otherwise the integer is cast
                        // without range checks.
                        if (s.AuditType.HasValue)
                        {
                            return (AuditType)s.AuditType.Value;
                        }
                        return default(AuditType?);
                    }))
                .ForMember(d => d.IntValue, o => o.MapFrom(s => s.lValue))
                .ForMember(d => d.DateValue, o => o.MapFrom(s => s.dtValue))
                .ForMember(d => d.TextValue, o => o.MapFrom(s => s.sValue))
                .ForMember(d => d.ResourceKey, o => o.MapFrom(s => s.sKey));
        }
    }

}
