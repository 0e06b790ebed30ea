/*
 * A plain record of a user-defined field type: its id and name.
 */
namespace RENBEBEX.BOL.Domain.UserDefinedFields
{
    public class UdfType
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
