/*
 * A plain record of a container type: its id, name, display label and volume, with the volume held
 * as text.
 */
namespace RENBEBEX.BOL.Domain
{
    public class ContainerType
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public string Volume { get; set; }
    }
}
