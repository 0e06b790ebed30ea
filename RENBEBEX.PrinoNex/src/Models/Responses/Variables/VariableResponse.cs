/*
 * Describes one variable in full: its short and long names, physical range, unit, decimal places,
 * comment, CAS number, key flag, colour, type, status and field instruction, plus
 * StandardEntityResponse members. The five collections are get-only and start empty, so they are
 * filled in place and cannot be reassigned.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Aliases;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Variables
{
    public class VariableResponse : StandardEntityResponse
    {
        public int Id
        {
            get;
            set;
        }

        public string ShortName
        {
            get;
            set;
        }

        public string LongName
        {
            get;
            set;
        }

        public double? LessThanMultiplier
        {
            get;
            set;
        }

        /// <summary>
        /// PhysicalMin and PhysicalMax are nullable, so either bound can be absent on its own.
        /// </summary>
        public double? PhysicalMin
        {
            get;
            set;
        }

        public double? PhysicalMax
        {
            get;
            set;
        }

        public int? UnitId
        {
            get;
            set;
        }
        /// <summary>
        /// Unit holds a unit name next to UnitId; the two are set independently, so nothing here
        /// keeps them in step.
        /// </summary>
        public string Unit { get; set; }

        public int? DecimalPlaces
        {
            get;
            set;
        }

        public string Comment
        {
            get;
            set;
        }

        public string CASNumber
        {
            get;
            set;
        }

        public bool IsKey
        {
            get;
            set;
        }

        public string Colour
        {
            get;
            set;
        }

        public int VariableTypeId
        {
            get;
            set;
        }

        public StatusState Status
        {
            get;
            set;
        }

        public string FieldInstruction
        {
            get;
            set;
        }

        /// <summary>
        /// Options and UserDefinedValues are typed IEnumerable, which exposes no Add, unlike the
        /// ICollection members.
        /// </summary>
        public IEnumerable<string> Options { get; } = new List<string>();

        public ICollection<AliasResponse> Aliases { get; } = new List<AliasResponse>();

        public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();

        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>();

        /// <summary>
        /// The [] collection expression builds an empty List&lt;int&gt; for the ICollection target.
        /// </summary>
        public ICollection<int> SuiteIds { get; } = [];
    }
}
