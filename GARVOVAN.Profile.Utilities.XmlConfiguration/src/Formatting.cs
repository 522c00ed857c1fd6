/*
 * Holds the output formatting settings: the unit list, the date-time format string, the CSV
 * delimiter and the CSV decimal mark. Equals compares the three strings first and, only when all
 * of them match, compares the unit lists, appending a description of each difference it finds to
 * Mismatches, which XmlIgnore keeps out of XML serialization. Equals only appends to that list and
 * never clears it, so entries from earlier comparisons remain alongside new ones.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class Formatting
    {
        /// <summary>
        /// Units Property
        /// </summary>
        private List<Unit> units = new List<Unit>();
        /// <summary>
        /// Date Time Format Property
        /// Initial value, "MM/dd/yyyy HH:mm:ss".
        /// </summary>
        private string dateTimeFormat = "MM/dd/yyyy HH:mm:ss";

        /// <summary>
        /// CSV Delimiter Property
        /// Initial value, "," as in Comma separated value.
        /// </summary>
        private string csvDelimiter = ",";

        /// <summary>
        /// CSV Decimal Property
        /// Initial value, "." as in Period.
        /// </summary>
        private string csvDecimal = ".";

        /// <summary>
        /// List of formatting mismatch descriptions set by the Equals() method
        /// Is not serialized
        /// </summary>
        private List<string> mismatches = new List<string>();

        public Formatting()
        {
        }

        public List<Unit> Units
        {
            get { return units; }
            set { units = value; }
        }

        public string DateTimeFormat
        {
            get { return dateTimeFormat; }
            set { dateTimeFormat = value; }
        }

        public string CsvDelimiter
        {
            get { return csvDelimiter; }
            set { csvDelimiter = value; }
        }

        public string CsvDecimal
        {
            get { return csvDecimal; }
            set { csvDecimal = value; }
        }

        /// <summary>
        /// List of spec mismatch descriptions
        /// Set by the Equals() method
        /// Is not serialized
        /// </summary>
        [XmlIgnore]
        public List<string> Mismatches
        {
            get { return mismatches; }
        }

        public override bool Equals(object obj)
        {
            var equals = false;
            if (obj != null && obj is Formatting)
            {
                var formatting = (Formatting)obj;
                // The CSV strings use ordinal == comparison while the date-time format uses
                // string.Compare, which is culture-sensitive and case-sensitive; both treat "MM"
                // and "mm" as different.
                if (csvDecimal == formatting.csvDecimal && csvDelimiter == formatting.csvDelimiter &&
                    string.Compare(dateTimeFormat, formatting.dateTimeFormat) == 0)
                {
                    if (units.Count == formatting.units.Count)
                    {
                        // Both lists are sorted in place with the default comparer of Unit, so
                        // calling Equals reorders the other object's units as well as this one's;
                        // if Unit is not comparable the sort throws InvalidOperationException.
                        units.Sort();
                        formatting.units.Sort();
                        var tmp = true;
                        // The loop stops at the first pair that differs, so at most one unit
                        // message is added; for example, lists that differ at positions 1 and 3
                        // report only position 1, named by this object's unit type.
                        for (var i = 0; i < units.Count; i++)
                        {
                            if (!units[i].Equals(formatting.units[i]))
                            {
                                tmp = false;
                                mismatches.Add(string.Format("Formatting unit {0}", units[i].Type));
                                break;
                            }
                        }
                        equals = tmp;
                    }
                    else
                    {
                        mismatches.Add("Formatting units count");
                    }
                }
                else
                {
                    // Each string setting is checked again here so that every differing one gets
                    // its own message; the unit lists are not compared in this branch.
                    if (csvDecimal != formatting.csvDecimal)
                    {
                        mismatches.Add("Formatting CSV decimal");
                    }
                    if (csvDelimiter != formatting.csvDelimiter)
                    {
                        mismatches.Add("Formatting CSV delimiter");
                    }
                    if(string.Compare(dateTimeFormat, formatting.dateTimeFormat) != 0)
                    {
                        mismatches.Add("Formatting date time format");
                    }
                }
            }
            return equals;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
