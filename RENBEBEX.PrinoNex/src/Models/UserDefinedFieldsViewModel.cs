/*
 * Identifies a database, object type and object name; ObjectType pairs a resource key with
 * fallback text.
 */
namespace RENBEBEX.PrinoNex.Models
{
    public class UserDefinedFieldsViewModel
    {
        public int DatabaseId { get; set; }
        public int ObjectTypeId { get; set; }

        public (string ResourceKey, string FallbackText) ObjectType { get; set; }

        public string ObjectName { get; set; }
    }
}
