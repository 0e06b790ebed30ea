/*
 * Registers AutoMapper conversions between the user-defined-field database entities and their
 * domain models: field definitions, their choices, field types, groups and stored values. Several
 * maps are two-way through ReverseMap. Collections such as Choices and UserDefinedFields are
 * ignored, so they must be filled separately after mapping.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.UserDefinedFields;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.DAL.Entities.UserDefinedFields;

namespace RENBEBEX.DAL.Repositories.Mappings.UserDefinedFields;

public class UDFProfile : BaseAlriViobaseProfile
{
    public UDFProfile()
    {
        // Type and ObjectType are cast from the integer ids. Choices is skipped, so a mapped field
        // has no choice list until one is added.
        CreateMap<tblUdf, CustomUserDefinedField>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lUdfId))
            .ForMember(d => d.Type, o => o.MapFrom(s => (BOL.Domain.Enums.UserDefinedFields.CustomUserDefinedFieldType)s.lUdfTypeId))
            .ForMember(d => d.ObjectType, o => o.MapFrom(s => (ObjectType)s.lObjectTypeId))
            .ForMember(d => d.Name, o => o.MapFrom(s => s.sUdfName))
            .ForMember(d => d.Choices, o => o.Ignore())
            .ReverseMap();

        // Each choice becomes a pair of its id and name; for example, choice 7 named "Red" becomes
        // (7, "Red").
        CreateMap<tblUdfChoice, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.lUdfChoiceId, s.sName));
        // lUdfId and tblUdf are ignored, so the caller must set the owning field.
        CreateMap<KeyValuePair<int, string>, tblUdfChoice>()
            .ForMember(d => d.lUdfChoiceId, o => o.MapFrom(s => s.Key))
            .ForMember(d => d.lUdfId, o => o.Ignore())
            .ForMember(d => d.sName, o => o.MapFrom(s => s.Value))
            .ForMember(d => d.tblUdf, o => o.Ignore());

        CreateMap<tblUdfType, BOL.Domain.UserDefinedFields.CustomUserDefinedFieldType>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lUdfTypeId))
            ;

        CreateMap<tblUdfGroup, CustomUserDefinedFieldGroup>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lUdfGroupId))
            .ForMember(d => d.UserDefinedFields, o => o.Ignore())
            .ReverseMap();

        // lUdfValueId is ignored, so the entity's key is never taken from the domain value.
        CreateMap<CustomUserDefinedFieldValue, tblUdfValue>()
            .ForMember(d => d.lUdfChoiceId, o => o.MapFrom(s => s.UdfChoice))
            .ForMember(d => d.sValue, o => o.MapFrom(s => s.TextValue))
            .ForMember(d => d.dtValue, o => o.MapFrom(s => s.DateValue))
            .ForMember(d => d.dValue, o => o.MapFrom(s => s.NumberValue))
            .ForMember(d => d.lUdfValueId, o => o.Ignore())
            .ForMember(d => d.tblUdf, o => o.Ignore())
            .ReverseMap();
    }
}
