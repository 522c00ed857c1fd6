/*
 * Describes a flume: range, capacity, width, flume type and a depth-to-quantity table, with the
 * type set to IT_FLUME at construction. Equals runs the installation and flow checks first, then
 * these fields, then the table row by row, appending a message to the shared mismatch list on each
 * failure it reports.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class FlumeInstallation : FlowInstallation
    {
        public float Range { get; set; }
        public float Capacity { get; set; }

        /// <summary>
        /// The 256 is only the initial capacity; the table starts empty.
        /// </summary>
        public List<DepthQuantity> Table { get; set; } = new List<DepthQuantity>(256);
        public float Width { get; set; }
        public FlumeType FlumeType { get; set; }

        public FlumeInstallation() : base()
        {
            type = InstallationType.IT_FLUME;
        }

        /// <summary>
        /// Equal only when the flow installation fields match, range, capacity, width and flume
        /// type match exactly, and the tables hold equal entries in the same order.
        /// </summary>
        public override bool Equals(object obj)
        {
            var equals = false;
            if (obj != null && obj is FlowInstallation)
            {
                if (base.Equals(obj))
                {
                    var flumeInstallation = (FlumeInstallation)obj;
                    if (Range == flumeInstallation.Range &&
                       Capacity == flumeInstallation.Capacity &&
                       Width == flumeInstallation.Width &&
                       FlumeType == flumeInstallation.FlumeType)
                    {
                        // When the row counts differ the method returns false without adding a
                        // message.
                        if (Table.Count == flumeInstallation.Table.Count)
                        {
                            var tmp = true;
                            // Rows are compared by position without sorting, so the same rows in a
                            // different order do not match; the loop stops at the first differing
                            // row.
                            for (int i = 0; i < Table.Count; i++)
                            {
                                if (!Table[i].Equals(flumeInstallation.Table[i]))
                                {
                                    tmp = false;
                                    mismatches.Add("Flume table entries");
                                    break;
                                }
                            }
                            equals = tmp;
                        }
                    }
                    else
                    {
                        mismatches.Add("Flume installation parameters");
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
