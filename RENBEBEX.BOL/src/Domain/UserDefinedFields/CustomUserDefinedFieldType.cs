/*
 * Record of a field type's id and name, separate from the enum of the same name.
 */
namespace RENBEBEX.BOL.Domain.UserDefinedFields
{
    public class CustomUserDefinedFieldType
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
