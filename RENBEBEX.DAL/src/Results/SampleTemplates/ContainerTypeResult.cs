/*
 * Holds a container type's id, name, label and volume text, with optional update user and update
 * time.
 */
using System;

namespace RENBEBEX.DAL.Results.SampleTemplates
{
    public class ContainerTypeResult
    {
        public int lContainerTypeId { get; set; }
        public string? sContainerType { get; set; }
        public string? sLabel { get; set; }
        /// <summary>
        /// sVolume is a string, so no numeric unit or range is enforced here.
        /// </summary>
        public string? sVolume { get; set; }
        public Nullable<int> lUpdateUserId { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
    }
}
