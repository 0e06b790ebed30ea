/*
 * A plain record of a business area: its id, name and description.
 */
namespace RENBEBEX.BOL.Domain.Obligations
{
    public class BusinessArea
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
