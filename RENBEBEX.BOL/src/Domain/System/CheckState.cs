/*
 * Pairs a status colour with a text description of a check result.
 */
using RENBEBEX.BOL.Domain.Enums.System;

namespace RENBEBEX.BOL.Domain.System
{
    public class CheckState
    {
        public StatusColour Status { get; set; }

        public string Details { get; set; }
    }
}
