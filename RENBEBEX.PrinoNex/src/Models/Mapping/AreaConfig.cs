/*
 * An area id with a visibility flag.
 */
namespace RENBEBEX.PrinoNex.Models.Mapping
{
    public class AreaConfig
    {
        public int Id { get; set; }
        public bool Visible { get; set; }
    }
}
