/*
 * Describes a weir: range, capacity, length, breadth, height, coefficient, weir type and a
 * depth-to-quantity table, with the type set to IT_WEIR. Equals calls the flow and installation
 * checks first, so their messages come before any weir message, then compares the seven weir
 * values exactly and finally the table row by row.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class WeirInstallation : FlowInstallation
    {
        public float Range { get; set; }
        public float Capacity { get; set; }

        /// <summary>
        /// The 256 is only the initial capacity; the table starts empty.
        /// </summary>
        public List<DepthQuantity> Table { get; set; } = new List<DepthQuantity>(256);

        public float Length { get; set; }
        public float Breadth { get; set; }
        public float Height { get; set; }
        public float Coefficient { get; set; }
        public WeirType WeirType { get; set; }

        public WeirInstallation() : base()
        {
            type = InstallationType.IT_WEIR;
        }

        public override bool Equals(object obj)
        {
            var equals = false;
            if (obj != null && obj is WeirInstallation)
            {
                if (base.Equals(obj))
                {
                    var weirInstallation = (WeirInstallation)obj;
                    if (Range == weirInstallation.Range &&
                       Capacity == weirInstallation.Capacity &&
                       Length == weirInstallation.Length &&
                       Breadth == weirInstallation.Breadth &&
                       Height == weirInstallation.Height &&
                       Coefficient == weirInstallation.Coefficient &&
                       WeirType == weirInstallation.WeirType)
                    {
                        // When the row counts differ the method returns false and adds no message.
                        if (Table.Count == weirInstallation.Table.Count)
                        {
                            var tmp = true;
                            // Rows are compared in stored order without sorting, and the loop
                            // stops at the first difference; for example, two tables holding the
                            // same three rows in reverse order produce one "Weir table entries"
                            // message.
                            for (int i = 0; i < Table.Count; i++)
                            {
                                if (!Table[i].Equals(weirInstallation.Table[i]))
                                {
                                    tmp = false;
                                    mismatches.Add("Weir table entries");
                                    break;
                                }
                            }
                            equals = tmp;
                        }
                    }
                    else
                    {
                        // One message covers all seven parameters; it does not say which one
                        // differs.
                        mismatches.Add("Weir installation parameters");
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
