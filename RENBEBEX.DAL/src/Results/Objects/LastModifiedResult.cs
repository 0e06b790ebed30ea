/*
 * Holds a single nullable update time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Objects
{
    #nullable disable
    public class LastModifiedResult
    {
        public DateTime? dtUpdate { get; set; }
    }
}
