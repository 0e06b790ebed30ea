/*
 * Maps tblUdfValue, the value of one user-defined field for one object, held in nullable text,
 * choice ID, number or date columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.UserDefinedFields;

[Table("tblUdfValue")]
public class tblUdfValue
{
    [Key]
    public int lUdfValueId { get; set; }
    public int lUdfId { get; set; }
    public int lObjectId { get; set; }
    public string? sValue { get; set; }
    public int? lUdfChoiceId { get; set; }
    public double? dValue { get; set; }
    public DateTime? dtValue { get; set; }

    public virtual tblUdf tblUdf { get; set; }
}
