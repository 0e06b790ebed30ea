using System;

namespace RENBEBEX.BOL.EF_Classes
{
    /// <summary>
    /// Enum for the various types of access. 
    /// </summary>
    public enum eAccessType
    {
        /// <summary>
        /// For reading. 
        /// </summary>
        ReadAccess = 1,

        /// <summary>
        /// For wrting. 
        /// </summary>
        WriteAccess,

        /// <summary>
        /// Any access will do. 
        /// </summary>
        AnyAccess
    }
}
