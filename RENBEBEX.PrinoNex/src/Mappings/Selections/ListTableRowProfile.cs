/*
 * Maps a DataListItem to a ListTableRow, renaming source fields to the row's shorter column names;
 * members not listed are copied by matching name.
 */
using AutoMapper;
using RENBEBEX.PrinoNex.Models.Responses.Datum;
using RENBEBEX.BOL.Domain.Data;

namespace RENBEBEX.PrinoNex.Mappings.Selections
{
    public class ListTableRowProfile : Profile
    {
        public ListTableRowProfile()
        { 
            // For example, SamplePointName goes to SamplePoint, Text to Value and DataId to Id.
            CreateMap<DataListItem, ListTableRow>()
                .ForMember(d => d.SamplePoint, o => o.MapFrom(s => s.SamplePointName))
                .ForMember(d => d.Variable, o => o.MapFrom(s => s.VariableFullName))
                .ForMember(d => d.Value, o => o.MapFrom(s => s.Text))
                .ForMember(d => d.Comment, o => o.MapFrom(s => s.SampleComment))
                .ForMember(d => d.Date, o => o.MapFrom(s => s.RecordedDate))
                .ForMember(d => d.Id, o => o.MapFrom(s => s.DataId));
        }
    }
}
