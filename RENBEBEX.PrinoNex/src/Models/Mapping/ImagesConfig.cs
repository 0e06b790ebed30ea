/*
 * A file name with a visibility flag.
 */
namespace RENBEBEX.PrinoNex.Models.Mapping
{
    public class ImagesConfig
    {
        public string FileName { get; set; }
        public bool Visible { get; set; }
    }
}
