/*
 * Holds the current user and database for a session, with calls to persist changes to a cookie and
 * to clear the state.
 */
using RENBEBEX.DAL.Gateway.Results.Databases;
using System;

namespace RENBEBEX.BOL.Interfaces;

public interface ISettings
{
    int? MP5UserID { get; set; }
    Guid? MP5LinkGUID { get; set; }
    int? CurrentDatabaseID { get; set; }
    usp_Database_Load_Result DatabaseDetails { get; set; }

    void SaveCookieIfChanged();
    void Clear();
}
