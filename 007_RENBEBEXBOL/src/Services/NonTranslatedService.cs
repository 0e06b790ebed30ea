using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.BOL.Services
{
    public class  NonTranslatedService : ITranslationService
    {
        public string GetTranslation(string resourceName)
        {
            return resourceName;
        }
    }
}
