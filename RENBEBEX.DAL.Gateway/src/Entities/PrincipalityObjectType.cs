/*
 * Maps a row of tblPrincipality_ObjectTypes that pairs a principality id with an object type id
 * under its own integer key. The attributes bind each property to its prefixed column name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities
{
    [Table("tblPrincipality_ObjectTypes")]
    public class PrincipalityObjectType
    {
        /// <summary>
        /// Primary key.
        /// </summary>
        [Column("lPrincipality_ObjectTypeId")]
        [Key]
        public Int32 Id { get; set; }

        [Column("lPrincipalityId")]
        public Int32 PrincipalityId { get; set; }

        [Column("lObjectTypeId")]
        public Int32 ObjectTypeId { get; set; }
    }
}
