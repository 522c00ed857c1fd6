/*
 * Describes a pipe installation: its shape (pipe type, plus height and width, both defaulting to
 * 36), friction factor, a float HC, and a table of A/Q rows, with the type set to IT_PIPE. Equals
 * first runs the installation and flow checks, then compares these fields, then compares the
 * tables after sorting them, appending messages to the shared mismatch list.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class PipeInstallation : FlowInstallation
    {
        private float height = 36.0f;
        private float width = 36.0f;
        /// <summary>
        /// The 256 is only the initial capacity; the table starts empty.
        /// </summary>
        private List<PipeTableEntry> table = new List<PipeTableEntry>(256);
        private PipeType pipeType = PipeType.PT_CIRCULAR;
        private short frictionFactor = 0;
        public float HC = 0.0f;

        public PipeInstallation() : base()
        {
            type = InstallationType.IT_PIPE;
        }

        public PipeType PipeType 
        {
            get { return pipeType; }
            set { pipeType = value; }
        }

        public float Height 
        {
            get { return height; }
            set { height = value; }
        } 

        public float Width 
        {
            get { return width; }
            set { width = value; }
        }

        public short FrictionFactor 
        {
            get { return frictionFactor; }
            set { frictionFactor = value; }
        }

		public List<PipeTableEntry> Table 
        {
            get { return table; }
            set { table = value; }
        }

        public override bool Equals(object obj)
        {
            var equals = false;

            if (obj != null && obj is PipeInstallation)
            {
                if (base.Equals(obj))
                {
                    var pipeInstallation = (PipeInstallation)obj;
                    if (frictionFactor == pipeInstallation.frictionFactor &&
                        height == pipeInstallation.height && 
                        pipeType == pipeInstallation.pipeType &&
                        width == pipeInstallation.width &&
                        HC == pipeInstallation.HC)
                    {
                        if (table.Count == pipeInstallation.table.Count)
                        {
                            // Both tables are sorted in place by A before the positional compare,
                            // so row order does not matter but the other installation's table is
                            // reordered too.
                            table.Sort();
                            pipeInstallation.table.Sort();
                            var tmp = true;
                            for (int i = 0; i < table.Count; i++)
                            {
                                // The first differing row ends the loop with a single message; for
                                // example, tables {A=1,Q=2},{A=3,Q=4} and {A=3,Q=4},{A=1,Q=2}
                                // match after sorting.
                                if (!table[i].Equals(pipeInstallation.table[i]))
                                {
                                    mismatches.Add("Pipe installation entries");
                                    tmp = false;
                                    break;
                                }
                            }
                            equals = tmp;
                        }
                        else 
                        {
                            mismatches.Add("Pipe installation entries count");
                        }
                    }
                    else 
                    {
                        // HC takes part in the check above but has no message here, so when HC is
                        // the only difference the method returns false without adding an entry.
                        if (frictionFactor != pipeInstallation.frictionFactor)
                        {
                            mismatches.Add("Pipe installation friction factor");
                        }
                        if (height != pipeInstallation.height)
                        {
                            mismatches.Add("Pipe installation height");
                        }
                        if (pipeType != pipeInstallation.pipeType)
                        {
                            mismatches.Add("Pipe installation type");
                        }
                        if (width != pipeInstallation.width)
                        {
                            mismatches.Add("Pipe installation width");
                        }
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
