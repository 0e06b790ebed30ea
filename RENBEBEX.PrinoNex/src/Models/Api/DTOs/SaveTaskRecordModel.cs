/*
 * Saves one task record: completion flag and time, comment, document ids, assignee, completer and
 * due date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.Api.DTOs
{
    public class SaveTaskRecordModel
    {
        public int Id { get; set; }

        public bool IsTaskCompleted { get; set; }

        public DateTime? CompletedOn { get; set; }

        public string Comment { get; set; }

        public IEnumerable<int> DocumentIds { get; set; }

        public int? AssignedToId { get; set; }
        public int? CompletedById { get; set;} 


        /// <summary>
        /// Unlike CompletedOn, this is not nullable, so when left unset it holds DateTime.MinValue.
        /// </summary>
        public DateTime DueDate { get; set; }
    }
}
