/*
 * Entity keyed by EntryID that links a Guid WebUserID to an integer lSelectionID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    // tblWeb_UserSelection
    public class tblWeb_UserSelection
    {
        [Key]
        public int EntryID { get; set; } // EntryID (Primary key)
        /// <summary>
        /// The Guid type means this field holds a different kind of id from the int lUserID used in
        /// tblUser.
        /// </summary>
        public Guid WebUserID { get; set; } // WebUserID
        public int lSelectionID { get; set; } // lSelectionID
    }

}
