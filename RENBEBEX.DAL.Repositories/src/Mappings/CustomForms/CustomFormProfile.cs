/*
 * AutoMapper profile that turns custom-form stored procedure result rows into CustomForm objects,
 * and selection rows into ID/name pairs.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.DAL.Results.CustomForms;
using System.Collections.Generic;

namespace RENBEBEX.DAL.Repositories.Mappings.CustomForms
{
    public class CustomFormProfile : BaseAlriViobaseProfile
    {
        public CustomFormProfile() {
            CreateMap<usp_CustomForms_ListForSelection_Result, CustomForm>();
            CreateMap<usp_CustomForms_List_Result, CustomForm>();

            // KeyValuePair has no settable Key or Value, so it is constructed directly, with the
            // selection ID as key.
            CreateMap<usp_CustomForm_SelectionsAssignedToForm_Result, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.lSelectionID, s.sSelectionStoreName));
        }
    }
}
