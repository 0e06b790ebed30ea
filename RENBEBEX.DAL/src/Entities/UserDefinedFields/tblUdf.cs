/*
 * Maps tblUdf, one user-defined field for an object type, with its type, name, order and status.
 * Its choices and values hang off it, and tblUdfGroup_Udf join rows link it to groups.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.Mapping;

namespace RENBEBEX.DAL.Entities.UserDefinedFields;

[Table("tblUdf")]
public class tblUdf
{
    public tblUdf()
    {
        tblUdfChoices = new HashSet<tblUdfChoice>();
        tblUdfValues = new HashSet<tblUdfValue>();
        tblUdfGroup_Udf = new HashSet<tblUdfGroup_Udf>();
    }
    [Key]
    public int lUdfId { get; set; }
    public int lUdfTypeId { get; set; }
    public int lObjectTypeId { get; set; }
    [Required]
    [StringLength(100)]
    public string sUdfName { get; set; } = null!;
    public int lOrder { get; set; }
    public byte lStatusId { get; set; }
    public virtual ICollection<tblUdfChoice> tblUdfChoices { get; set; }
    /// <summary>
    /// Get-only, so the set created in the constructor is the only instance; change its contents,
    /// not the reference.
    /// </summary>
    public virtual ICollection<tblUdfValue> tblUdfValues { get; }
    public virtual ICollection<tblUdfGroup_Udf> tblUdfGroup_Udf { get; }
}
