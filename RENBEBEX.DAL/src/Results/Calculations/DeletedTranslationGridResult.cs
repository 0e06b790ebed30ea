/*
 * Holds one deleted translation grid row with its id, name, key and deletion date.
 */
using RENBEBEX.DAL.Entities;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class DeletedTranslationGridResult
    {
        public int lTranslationId { get; set; }
        public string Name { get; set; } = "";
        public string sKey { get; set; } = "";
        /// <summary>
        /// The Column attribute binds DateDeleted to a column named "Date Deleted", since a
        /// property name cannot contain a space.
        /// </summary>
        [Column("Date Deleted")]
        public DateTime DateDeleted { get; set; }
    }
}
