using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// Encapsulation of the 30470VX "Gate" object.
	/// </summary>
	public class ProfilerGate
	{
        /// <summary>
        /// Plain auto-properties with no checks; all default to zero.
        /// </summary>
        public int Index { get; set; }
        public float Depth { get; set; }
        public float Velocity { get; set; }

        public ProfilerGate()
        {
        }

	}
}
