/*
 * Names a changed field and its new value as text; both are required.
 */
namespace RENBEBEX.BOL.Domain.Objects
{
    public class ObjectImportFieldChange
    {
        public required string Field { get; set; }

        public required string NewValue { get; set; }
    }
}
