/*
 * Maps a status lookup keyed by a byte, so it can hold at most 256 statuses, with IDs from 0 to
 * 255.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    public class tlkpStatu
    {
        [Key]
        public byte lStatusID { get; set; }
        [StringLength(50)]
        public string sName { get; set; }
        public Nullable<bool> bDeletedSetting { get; set; }
    }
}
