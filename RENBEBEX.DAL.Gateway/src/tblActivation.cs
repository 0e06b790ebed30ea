/*
 * Entity row with an int key, a date and four required strings: sCompanyCode, sLicenceKey, sUser
 * and sMachineName.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;
using static System.Collections.Specialized.BitVector32;

namespace RENBEBEX.DAL.Gateway
{
    public class tblActivation
    {
        /// <summary>
        /// Named ID, so EF Core takes it as the key by convention without a [Key] attribute.
        /// </summary>
        public int ID { get; set; }

        public DateTime dtDate { get; set; }

        [Required]
        public string sCompanyCode { get; set; }

        [Required]
        public string sLicenceKey { get; set; }

        [Required]
        public string sUser { get; set; }

        [Required]
        public string sMachineName { get; set; }

    }
}
