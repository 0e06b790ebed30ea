
/*
 * One breadcrumb link: its text and URL.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels
{
    public class Breadcrumb
    {
        public string Name { get; set; }
        public string URL { get; set; }
    }
}
