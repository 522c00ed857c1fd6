/*
 * Describes a stream installation with range, capacity and a depth-to-quantity table, setting the
 * type to IT_STREAM. Equals runs the installation and flow checks first, then range and capacity,
 * then the table, adding messages to the shared mismatch list.
 */
using System;
using System.Collections.Generic;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class StreamInstallation : FlowInstallation
    {
        public float Range { get; set; }
        public float Capacity { get; set; }

        /// <summary>
        /// Unlike the flume and weir tables, this list starts with the default capacity.
        /// </summary>
        public List<DepthQuantity> Table { get; set; } = new List<DepthQuantity>();

        public StreamInstallation() : base()
        {
            type = InstallationType.IT_STREAM;
        }

        public override bool Equals(object obj)
        {
            var equals = false;
            if (obj != null && obj is StreamInstallation)
            {
                if (base.Equals(obj))
                {
                    var streamInstallation = (StreamInstallation)obj;
                    if (Range == streamInstallation.Range &&
                       Capacity == streamInstallation.Capacity)
                    {
                        // Differing row counts return false with no message, and rows are compared
                        // by position without sorting, so reordered tables do not match.
                        if (Table.Count == streamInstallation.Table.Count)
                        {
                            var tmp = true;
                            for (int i = 0; i < Table.Count; i++)
                            {
                                if (!Table[i].Equals(streamInstallation.Table[i]))
                                {
                                    tmp = false;
                                    mismatches.Add("Lookup table entries");
                                    break;
                                }
                            }
                            equals = tmp;
                        }
                    }
                    else
                    {
                        mismatches.Add("Stream installation parameters");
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
