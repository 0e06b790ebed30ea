/*
 * Maps one stored value of a user-defined field for an object, with text, choice, number and date
 * columns. lUdfId pairs with the tblUdf navigation by key name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblUdfValue")]
    public class tblUdfValue
    {
        [Key]
        public int lUdfValueId { get; set; }

        public int lUdfId { get; set; }

        public int lObjectId { get; set; }
        public string sValue { get; set; }
        public int? lUdfChoiceId { get; set; }

        public double? dValue { get; set; }
        public DateTime? dtValue { get; set; }

        public virtual tblUdf tblUdf { get; set; }
    }
}
