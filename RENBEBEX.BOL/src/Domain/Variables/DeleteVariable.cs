/*
 * Holds the key, name and deletion time of a deleted variable.
 */
using RENBEBEX.BOL.ClientData.Variables;
using System;

namespace RENBEBEX.BOL.Domain.Variables
{
    public class DeleteVariable
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public DateTime DateDeleted { get; set; }
    }
}
