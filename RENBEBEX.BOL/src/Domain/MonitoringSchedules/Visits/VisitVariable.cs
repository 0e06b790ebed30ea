/*
 * Represents one variable to fill in on a visit, carrying its previous readings, option list and
 * validation, and supports deep copying. Clone starts from a memberwise copy, then replaces each
 * of those three reference members with a fresh copy, so edits to a clone's readings, options or
 * validation do not reach the source.
 */
using RENBEBEX.BOL.Domain.Enums.Variables;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules.Visits
{
    public class VisitVariable : ICloneable
    {
        public int Id { get; set; }

        public string Colour { get; set; }

        public string Name { get; set; }

        public VariableType Type { get; set; }

        /// <summary>
        /// PreviousReadings defaults to an empty list and Value to an empty string, so a new
        /// instance can be enumerated and read without null checks.
        /// </summary>
        public IEnumerable<PreviousReading> PreviousReadings { get; set; } = new List<PreviousReading>();

        public string Value { get; set; } = "";

        public IEnumerable<KeyValuePair<string, string>> Options { get; set; }

        public VariableValidationDetail Validation { get; set; }

        public string TemplateName { get; set; }

        public bool AlreadyEntered { get; set; }

        public string FieldInstruction { get; set; } 

        public object Clone()
        {
            // MemberwiseClone copies scalars and strings but at first shares the three reference
            // members; the blocks below swap each for a copy, and a member that is null simply
            // stays null.
            VisitVariable clone = (VisitVariable)this.MemberwiseClone();

            if (this.PreviousReadings != null)
            {
                List<PreviousReading> values = new List<PreviousReading>();
                foreach (PreviousReading item in PreviousReadings)
                {
                    values.Add((PreviousReading)item.Clone());
                }

                clone.PreviousReadings = values;
            }

            if (this.Options != null)
            {
                List<KeyValuePair<string, string>> options = new List<KeyValuePair<string, string>>();
                foreach (KeyValuePair<string, string> item in this.Options)
                {
                    // KeyValuePair is a struct of two strings, so rebuilding each pair gives equal
                    // entries in a new, independent list.
                    options.Add(new KeyValuePair<string,string>(item.Key, item.Value));
                }

                clone.Options = options;
            }
            if(Validation != null)
            {
                clone.Validation = (VariableValidationDetail)Validation.Clone();
            }
            return clone;
        }
    }
}
