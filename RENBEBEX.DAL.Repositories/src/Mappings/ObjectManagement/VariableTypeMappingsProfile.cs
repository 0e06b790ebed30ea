/*
 * Registers a single AutoMapper map from the tblVariableType entity to the domain VariableType.
 */
#region Using Directives

using AutoMapper;

using RENBEBEX.DAL.Entities.Variables;

#endregion

namespace RENBEBEX.DAL.Repositories.Mappings.ObjectManagement
{
    public class VariableTypeMappingsProfile : BaseAlriViobaseProfile
    {
        #region Constructor

        public VariableTypeMappingsProfile()
        {
            // No members are configured, so AutoMapper pairs them by matching names.
            CreateMap<tblVariableType, BOL.Domain.Variables.VariableType>();
        }

        #endregion // Constructor
    }
}
