/*
 * Reads, replaces and clears logo images held in the site customisation settings table, which is
 * expected to hold exactly two rows. Each method loads the whole table and then picks a row by its
 * position in the list, using the large flag. If the table does not have two rows, reads return
 * null and writes do nothing. Writes change the tracked row and then persist it through
 * SaveChangesAsync on the shared context.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Models;
using RENBEBEX.DAL.Gateway;
using Microsoft.EntityFrameworkCore;

using static System.Convert;

namespace RENBEBEX.DAL.Gateway.Repositories
{
    public class CustomiseSiteRepository : BaseRepository, ICustomiseSiteRepository
    {
        /// <summary>
        /// Positions in the loaded list: the first row is treated as the large logo and the second
        /// as the icon.
        /// </summary>
        private const int _large = 0;
        private const int _icon = 1;

        public CustomiseSiteRepository(Lazy<GatewayContext> context) : base(context)
        {
        }

        public async Task<tblSiteCustomisationSetting> GetLogoAsync(bool large)
        {
            var logos = await Context.tblSiteCustomisationSettings.ToListAsync().ConfigureAwait(false);
            // Any row count other than two, including an empty table, returns null rather than
            // guessing which row is which.
            if (logos.Count != 2)
            {
                return null;
            }
            return large ? logos[_large] : logos[_icon];
        }

        public async Task SaveLogoAsync(Logo logo, bool large)
        {
            var logos = await Context.tblSiteCustomisationSettings.ToListAsync().ConfigureAwait(false);
            if (logos.Count != 2)
            {
                return;
            }

            var targetLogo = large ? logos[_large] : logos[_icon];
            // FromBase64String throws before anything is saved if Content is null or not valid
            // base64.
            targetLogo.oLogoImage = Convert.FromBase64String(logo.Content);
            targetLogo.sLogoImageMimeType = logo.MimeType;
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }

        public async Task DeleteLogoAsync(bool large)
        {
            var logos = await Context.tblSiteCustomisationSettings.ToListAsync().ConfigureAwait(false);
            if (logos.Count != 2)
            {
                return;
            }

            if (large)
            {
                // Both fields are nulled so the row stays in place but holds no logo.
                logos[_large].oLogoImage = null;
                logos[_large].sLogoImageMimeType = null;
            }
            else
            {
                logos[_icon].oLogoImage = null;
                logos[_icon].sLogoImageMimeType = null;
            }
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }
    }
}
