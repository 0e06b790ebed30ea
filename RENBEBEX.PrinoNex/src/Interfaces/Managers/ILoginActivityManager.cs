/*
 * Declares asynchronous recording of login activity for a username.
 */
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Interfaces.Managers
{
    public interface ILoginActivityManager
    {
        Task RecordAsync(string username);
    }
}
