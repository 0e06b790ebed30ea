/*
 * Unit id, text, deleted flag and change time as public fields.
 */
using System;

namespace RENBEBEX.BOL.Domain.Variables
{
    public class VariableUnit
    {
        public int Id;
        public string Unit;
        public bool Deleted;
        public DateTime DateChanged;
    }
}
