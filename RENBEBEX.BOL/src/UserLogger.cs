/*
 * Records and reads user activity in the gateway database. Each method builds a context with an
 * empty argument and a UserActivityRepository, and disposes both before returning. LogActivity
 * forwards to the private writer. GetUserActivity treats "0" as no user.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.BOL
{
  public class UserLogger   : IUserLogger
  {
    private void LogActivityToDB(Guid userId, string activity, string parameters, string pageUrl)
    {
      // A new repository and context are made for each log call and disposed when it finishes.
      using (var repository = new UserActivityRepository(new EFGatewayContextBuilder().Build("")))
      {
        repository.LogActivityToDb(userId, activity, parameters, pageUrl);
      }
    }

    public List<usp_GetCurrentActivityForOnlineUsers_Result> GetRecentActivity()
    {
      using (var repository = new UserActivityRepository(new EFGatewayContextBuilder().Build("")))
      {
        // The value 60 is passed to the repository unchanged.
        return repository.GetLastActivityForEachActiveUser(60);
      }
    }

    public List<usp_GetUserActivityLog_Result> GetUserActivity(string userId)
    {
      // The string "0" returns null without a query; any other value must parse as a Guid, so a
      // null or badly formed userId throws.
      if (userId != "0")
      {
        var guid = new Guid(userId);
        using (var repository = new UserActivityRepository(new EFGatewayContextBuilder().Build("")))
        {
          return repository.GetUserActivityLog(guid);
        }
      }
      
      return null;

    }


      public void LogActivity(Guid userId, string activity, string logParameters, string pageUrl = null)
      {
          // pageUrl defaults to null and is passed straight through.
          LogActivityToDB(userId, activity,logParameters, pageUrl);
      }

  }
}
