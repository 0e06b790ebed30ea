/*
 * Logs one database schema event per row: the database, event type, affected object name and type,
 * the full SQL text, its time and the login that ran it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Upgrades;

[Table(nameof(tblDatabaseChangeLog))]
public class tblDatabaseChangeLog
{
    [Key]
    public int LogId { get; set; }

    [Required]
    [StringLength(256)]
    public string DatabaseName { get; set; }

    [Required]
    [StringLength(50)]
    public string EventType { get; set; }

    [Required]
    [StringLength(256)]
    public string ObjectName { get; set; }

    [Required]
    [StringLength(25)]
    public string ObjectType { get; set; }

    /// <summary>
    /// Has no length limit, so it holds the whole statement text however long.
    /// </summary>
    [Required]
    public string SqlCommand { get; set; }

    /// <summary>
    /// Not nullable, so every row carries an event time; the other required strings have no
    /// initializer and are null on a new instance until set.
    /// </summary>
    public DateTime EventDate { get; set; }

    [Required]
    [StringLength(256)]
    public string LoginName { get; set; }
}
