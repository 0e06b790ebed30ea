/*
 * Pairs an id, name and Show flag with TranslationItem entries; Items starts as an empty list, not
 * null.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData;

public class CoreObject 
{
    public int Id { get; set; }
    public string Name { get; set; }
    public IEnumerable<TranslationItem> Items { get; set; } = new List<TranslationItem>();
    public bool Show { get; set; }
}
