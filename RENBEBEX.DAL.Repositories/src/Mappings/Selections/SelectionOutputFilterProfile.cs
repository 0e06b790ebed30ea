/*
 * Registers an AutoMapper conversion from the tblSelectionOutputFilter entity to the
 * SelectionOutputFilter domain type.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.DAL.Entities.Selections;

namespace RENBEBEX.DAL.Repositories.Mappings.Selections
{
    public class SelectionOutputFilterProfile : BaseAlriViobaseProfile
    {
        public SelectionOutputFilterProfile()
        {
            // With no ForMember calls, members map by AutoMapper's name conventions alone.
            CreateMap<tblSelectionOutputFilter, SelectionOutputFilter>();
        }
    }
}
