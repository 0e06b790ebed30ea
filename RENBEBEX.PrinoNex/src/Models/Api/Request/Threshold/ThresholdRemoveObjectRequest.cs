/*
 * Lists string ids of objects of one type for removal, with a delete confirmation flag.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RENBEBEX.BOL;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Threshold
{
    public class ThresholdRemoveObjectRequest
    {
        public bool DeleteConfirmed { get; set; }

        /// <summary>
        /// Required, and MaxLength limits the list to 10000 entries.
        /// </summary>
        [Required]
        [MaxLength(10000)]
        public List<string> ObjectIds { get; set; }

        /// <summary>
        /// EnumDataType rejects values that are not defined ObjectType members.
        /// </summary>
        [EnumDataType(typeof(ObjectType), ErrorMessage = "Invalid Object Type")]
        public ObjectType ObjectType { get; set; }
    }
}
