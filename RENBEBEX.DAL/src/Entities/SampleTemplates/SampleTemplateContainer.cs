/*
 * Maps tblDetCode_Container, giving a quantity for each combination of template, container type
 * and preservative.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.SampleTemplates;

[Table("tblDetCode_Container")]
public class SampleTemplateContainer
{
    /// <summary>
    /// Three [Key] properties form a composite key; Column Order puts SampleTemplateId first, then
    /// ContainerTypeId, then PreservativeId, whatever the declaration order.
    /// </summary>
    [Key]
    [Column("lContainerTypeID", Order = 2)]
    public int ContainerTypeId { get; set; }
    
    [Key]
    [Column("lDetCodeID", Order = 1)]
    public int SampleTemplateId { get; set; }
    
    [Key]
    [Column("lPreservativeID", Order = 3)]
    public int PreservativeId { get; set; }
    
    [Column("dQuantity")]
    public double Quantity { get; set; }
}
