/*
 * Holds a named numeric constant with its value, comment and optional last-update user and time.
 */
using System;

namespace RENBEBEX.BOL.Domain.Calculations;

public class Constant
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public double Value { get; set; }
    public string Comment { get; set; }
    public int? UpdateUserId { get; set; }
    public string UpdateUsername { get; set; }
    public DateTime? UpdateDate { get; set; }
}
