/*
 * Int-keyed association repository for translation grids, adding removal of all associations of
 * one grid.
 */
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface ITranslationGridLocationRepository : IAssociationRepository<int>
    {
        Task RemoveAllAsync(int translationGridId);
    }
}
