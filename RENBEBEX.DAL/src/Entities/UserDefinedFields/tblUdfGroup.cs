/*
 * Maps tblUdfGroup, a named group of user-defined fields for an object type, with a status, its
 * map areas and join rows to fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.Mapping;

namespace RENBEBEX.DAL.Entities.UserDefinedFields;

[Table("tblUdfGroup")]
public class tblUdfGroup
{
    /// <summary>
    /// Both collections start empty, so items can be added to a new group without null checks.
    /// </summary>
    public tblUdfGroup()
    {
        tblMapAreas = new HashSet<tblMapArea>();
        tblUdfGroup_Udf = new HashSet<tblUdfGroup_Udf>();
    }
    [Key]
    public int lUdfGroupId { get; set; }
    [Required]
    [StringLength(100)]
    public string sName { get; set; } = null!;
    public int lObjectTypeId { get; set; }
    public byte lStatusId { get; set; }
    public virtual ICollection<tblMapArea> tblMapAreas { get; set; }
    public virtual ICollection<tblUdfGroup_Udf> tblUdfGroup_Udf { get; set; }
}
