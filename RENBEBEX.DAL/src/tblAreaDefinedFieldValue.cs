/*
 * Stores one text value for a pairing of user-defined field ID and area ID. With no Table or Key
 * attribute, Entity Framework conventions choose the table name and make Id the key.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    
    public class tblAreaDefinedFieldValue
    {
        public int Id { get; set; }
        public int lUserDefinedFieldId { get; set; }
        public int lAreaId { get; set; }
        /// <summary>
        /// Required, so saving fails validation if Value is null or empty.
        /// </summary>
        [Required]
        public string Value { get; set; }
    
        public virtual tblAreaMappingUserDefinedField tblAreaMappingUserDefinedField { get; set; }
        public virtual tblMapArea tblMapArea { get; set; }
    }
}
