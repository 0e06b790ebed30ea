/*
 * AutoMapper profile that turns a CustomForm into either an id/name pair or a CustomFormResponse,
 * with lCustomFormID supplying the key or Id.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.PrinoNex.Models.Responses.CustomForms;

namespace RENBEBEX.PrinoNex.Mappings.CustomForms;

public class CustomFormProfile : BaseDatabaseProfile
{
    public CustomFormProfile()
    {
        CreateMap<CustomForm, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.lCustomFormID, s.sName));

        CreateMap<CustomForm, CustomFormResponse>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lCustomFormID));
    }
}
