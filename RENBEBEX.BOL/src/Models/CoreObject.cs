/*
 * A named, showable item with an id and its translation entries. Items starts as an empty list
 * rather than null.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Models
{
    public class CoreObject
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public bool Show { get; set; }

        public IEnumerable<TranslationItem> Items { get; set; } = new List<TranslationItem>();
    }
}
