/*
 * Maps one localized text entry: a key, its display text and a language value of at most 20
 * characters. ID is the key by Entity Framework naming convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Locales;

[Table(nameof(tblGlobalLanguage))]
public class tblGlobalLanguage
{
    public int ID { get; set; }

    public string KeyValue { get; set; }

    public string DisplayValue { get; set; }

    [StringLength(20)]
    public string LanguageValue { get; set; }
}
