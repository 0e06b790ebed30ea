namespace RENBEBEX.PrinoNex.Models.ViewModels
{
    /// <summary>
    /// Images used to brand the site.
    /// </summary>
    public class CustomiseSite
    {
        public EmbeddedImage LargeImage { get; set; }

        public EmbeddedImage SmallImage { get; set; }
    }
}
