/*
 * Declares activity logging per user Guid; pageUrl is optional and defaults to null.
 */
using System;

namespace RENBEBEX.BOL.Interfaces;

public interface IUserLogger
{
    void LogActivity(Guid userId, string activity, string logParameters, string pageUrl = null);
}
