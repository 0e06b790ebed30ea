/*
 * Maps table tblPrincipality_ObjectTypes to a row of three integers. The Column attributes rename
 * the prefixed columns to plain property names, and Id is the key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Security;

[Table("tblPrincipality_ObjectTypes")]
public class PrincipalityObjectType {
    [Key]
    [Column("lPrincipality_ObjectTypeId")]
    public int Id { get; set; }

    [Column("lPrincipalityId")]
    public int PrincipalityId { get; set; }

    [Column("lObjectTypeId")]
    public int ObjectTypeId { get; set; }
}
