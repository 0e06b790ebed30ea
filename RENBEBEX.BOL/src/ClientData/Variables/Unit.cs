/*
 * Holds a unit's ID, text, deleted flag and change time as public fields.
 */
using System;

namespace RENBEBEX.BOL.ClientData.Variables
{
    public class Unit
    {
        public int ID;
        public string sUnit;
        public bool bDeleted;
        public DateTime dtChanged = new DateTime();
    }
}
