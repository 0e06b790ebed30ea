/*
 * Reads, replaces and clears the site's two logo images stored in tblSiteCustomisationSettings.
 * Each call opens its own gateway context and expects exactly two rows, taking the first as the
 * full-size logo and the second as the icon. With any other row count, reads return null and
 * writes change nothing.
 */
using RENBEBEX.DAL.Gateway;
using System;
using System.Linq;

namespace RENBEBEX.BOL;

public class CustomiseSiteManager : Interfaces.ICustomiseSiteManager
{
    /// <summary>
    /// These are positions in the row list, in the order the query returns the rows.
    /// </summary>
    private const int _large = 0;
    private const int _icon = 1;

    /// <summary>
    /// Opens two separate contexts, one for each GetLogo call; a null row is passed on to the Logo
    /// constructor unchanged.
    /// </summary>
    public Models.LogosModel GetLogos()
    {
        return new Models.LogosModel()
        {
            FullSize = new Models.Logo(GetLogo(true)),
            Icon = new Models.Logo(GetLogo(false))
        };
    }

    public tblSiteCustomisationSetting? GetLogo(bool isLarge = true)
    {
        using (GatewayContext context = new EFGatewayContextBuilder().Build(""))
        {
            var logos = context.tblSiteCustomisationSettings.ToList();
            if (logos.Count != 2)
            {
                return null;
            }

            return isLarge ? logos[_large] : logos[_icon];
        }
    }

    public void SaveLogo(Models.Logo logo, bool isFullSize = true)
    {
        if (logo == null) { return; }

        using (GatewayContext context = new EFGatewayContextBuilder().Build(""))
        {
            var logos = context.tblSiteCustomisationSettings;
            if (logos.Count() != 2)
            {
                return;
            }
            var currentLogo = isFullSize ? logos.ToList()[_large] : logos.ToList()[_icon];

            // Content must be Base64 text; Convert.FromBase64String throws on invalid input, and
            // it does so before anything is saved.
            currentLogo.oLogoImage = Convert.FromBase64String(logo.Content);
            currentLogo.sLogoImageMimeType = logo.MimeType;
            // The row was loaded through this context, so its tracked changes are written here.
            context.SaveChanges();
        }
    }

    public void DeleteLogo(bool isLarge = true)
    {
        using (GatewayContext context = new EFGatewayContextBuilder().Build(""))
        {
            var logos = context.tblSiteCustomisationSettings.ToList();
            if (logos.Count != 2)
            {
                return;
            }

            if (isLarge)
            {
                logos[_large].oLogoImage = null;
                logos[_large].sLogoImageMimeType = null;
            }
            else
            {
                logos[_icon].oLogoImage = null;
                logos[_icon].sLogoImageMimeType = null;
            }

            context.SaveChanges();
        }
    }
}
