using AutoMapper;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings
{
    /// <summary>
    /// A base profile that all other profiles should inherit from
    /// <para>
    /// Any properties prefixed with '<b>b</b>', 'd', 'dt', 'f', 'g', 'i', 'l', 'o', 's', 'u' or 'y' in the DataSource will be ignored so <see langword="Maps"/>  will match DataSource properties to the Destination e.g.
    /// dtDataSource.DateSource -> dDataSource.DateSource and bUser.Email -> User.Email
    /// </para>
    /// </summary>
    public abstract class BaseAlriViobaseProfile : Profile
    {
        public BaseAlriViobaseProfile()
        {
            // Prefixes are stripped from source member names, so sLogoImageMimeType would
            // auto-match LogoImageMimeType; a member named without a prefix still matches as is.
            RecognizePrefixes("b", "d", "dt", "f", "g", "i", "l", "o", "s", "y","u");
            // Destination names get the same stripping, so both sides may carry a type prefix and
            // still meet.
            RecognizeDestinationPrefixes("b", "d", "dt", "f", "g", "i", "l", "o", "s", "y","u");
        }
    }
}
