using System;

namespace RENBEBEX.BOL.Static_Classes
{
    public static class ParameterHelper
    {
        /// <summary>
        /// Get today parameter string 
        /// Return true if connected str is "true" and parse good in true
        /// </summary>
        public static bool GetTodayParameter(string parameter)
        {
            if (!string.IsNullOrEmpty(parameter))
            {
                bool paramBool;
                bool convertOk = Boolean.TryParse(parameter, out paramBool);
                if (convertOk && paramBool)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
