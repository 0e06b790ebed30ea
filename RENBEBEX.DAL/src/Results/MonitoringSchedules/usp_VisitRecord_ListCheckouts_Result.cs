/*
 * Records one checkout of a visit record by a user: a non-nullable checkout time, a nullable
 * dtCheckin that stays null until it is set, a cancelled flag, a device and a name.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class usp_VisitRecord_ListCheckouts_Result
{
    public int lVisitRecordCheckOutID { get; set; }
    public int lVisitRecordID { get; set; }
    public int lUserID { get; set; }
    public DateTime dtCheckout { get; set; }
    public DateTime? dtCheckin { get; set; }
    public bool bCancelled { get; set; }
    public string sDevice { get; set; }
    public string sName { get; set; }
}
