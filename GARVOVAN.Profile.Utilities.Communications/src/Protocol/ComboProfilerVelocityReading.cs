         // ComboProfilerVelocityReading.cs
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Reflection;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Reference type holding five summary floats plus a list of per-gate depth and velocity
	/// values.
	/// </summary>
	[Serializable]
    public class ComboProfilerVelocityReading
    {
        /// <summary>
        /// Used both for the wire layout and for the Gates setter check; the 125-byte form is 21 +
        /// 26 × 4 bytes.
        /// </summary>
        private const int NumGates = 26;
        
        #region Private Members

		private float						velocity = 0.0f;
		private float						quality = 0.0f;
		private float						temperature = 0.0f;
		private float						maximumSignal = 0.0f;
		private float						dacGain = 0.0f;
		/// <summary>
		/// The byte-array constructor never assigns this field and adds to the list created here,
		/// so removing this initializer would make it throw NullReferenceException.
		/// </summary>
		private List<ProfilerGate>			gates = new List<ProfilerGate>();

	#endregion Private Members
    #region Constructors
    
		/// <summary>
		/// Assigns the field directly, so Gates starts with zero entries even though the Gates
		/// setter would reject such a list.
		/// </summary>
		public ComboProfilerVelocityReading()
		{
			gates = new List<ProfilerGate>();
        }

        /// <summary>
        /// Gates is assigned through the property, so a null list, or one without exactly 26
        /// entries, throws after the five float fields are already set.
        /// </summary>
        public ComboProfilerVelocityReading(float velPeak, float velQuality, float velTemperature,
			float velMaxSignal, float velDacGain, List<ProfilerGate> velGates)
		{
			velocity		= velPeak;
			quality			= velQuality;
			temperature     = velTemperature;
			maximumSignal   = velMaxSignal;
			dacGain		    = velDacGain;
			Gates           = velGates;
        }

		/// <summary>
		/// Accepts DataLength 21 (an unread byte at Offset plus five floats) or 125 (the same plus
		/// 26 four-byte gate records).
		/// </summary>
		public ComboProfilerVelocityReading(byte[] Data, int Offset, int DataLength)
		{
            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly);
			if (Data != null)
			{
				if (DataLength == 21 || DataLength == 125)
				{
					if (Data.GetLength(0) >= DataLength)
					{
						if (Offset >= 0)
						{
							if (Data.GetLength(0) - Offset >= DataLength)
							{
								//ComboProfilerVelocity format returns "V":f4:f4:f4:f4:f4:[s2:s2]x26
								this.velocity       = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 1));
								this.quality        = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 5));
								this.temperature    = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 9));
								this.maximumSignal  = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 13));
								this.dacGain        = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 17));
                                // DataLength can only be 21 or 125 here, so this branch is the
                                // form that carries gate records.
                                if (DataLength > 21)
                                {
                                    int velOffset = Offset + 21;
                                    for (int i = 0; i < NumGates; i++)
                                    {
                                        // Each record holds two signed 16-bit values, depth in
                                        // hundredths and velocity in thousandths. For example, raw
                                        // values 250 and -1234 give depth 2.5 and velocity -1.234.
                                        short tmpRaw = YappMessenger.ReverseShort(BitConverter.ToInt16(Data, velOffset));
                                        float depth = tmpRaw / 100.0f;
                                        // Records with zero or negative depth are skipped without
                                        // reading their velocity, so the list can hold fewer than
                                        // 26 gates. Index keeps the 1-based record position; if
                                        // only record 3 has a depth, the list holds one gate with
                                        // Index 3.
                                        if (depth > 0)
                                        {
                                            tmpRaw = YappMessenger.ReverseShort(BitConverter.ToInt16(Data, velOffset + 2));
                                            float vel = tmpRaw / 1000.0f;
                                            gates.Add(new ProfilerGate() 
                                            { 
                                                Index = i + 1,
                                                Depth = depth,
                                                Velocity = vel
                                            });
                                        }
                                        // Advances for every record, skipped or not, so record i
                                        // always sits at Offset + 21 + 4 × i.
                                        velOffset += 4;
                                    }
                                }
                                else // this occurs when the sensor is not installed
                                {
                                    // force erroring sensor with non-symmetrical depths and velocities
                                    // since zero vals are filtered during plotting
                                    for (int i = 0; i < NumGates; i++)
                                    {
                                        // Produces exactly 26 gates, where gate n has depth n and
                                        // velocity n.
                                        gates.Add(new ProfilerGate()
                                        {
                                            Index = i + 1,
                                            Depth = i + 1,
                                            Velocity = i + 1
                                        });
                                    }
                                }
							}
							else
							{
								throw new ArgumentException(rm.GetString("YappInvalidArgument"),"Offset+DataLength" );
							}
						}
						else
						{
							throw new ArgumentOutOfRangeException("Offset" ,rm.GetString("YappInvalidArgument"));
						}
					}
					else
					{
						throw new ArgumentException(rm.GetString("YappArrayLength"),"Data");
					}
				}
				else
				{
					throw new ArgumentOutOfRangeException("DataLength", rm.GetString("YappInvalidArgument"));
				}
			}
			else
			{
				throw new ArgumentNullException("Data",rm.GetString("YappNullArgument"));
			}
        }

	#endregion Constructors
    #region Properties

		public float Velocity
		{
			get { return this.velocity; }
			set { this.velocity = value; }
		}

		public float Quality
		{
			get { return this.quality; }
			set { this.quality = value; }
        }

		public float Temperature
		{
			get { return this.temperature; }
			set { this.temperature = value; }
        }

		public float MaximumSignal
		{
			get { return this.maximumSignal; }
			set { this.maximumSignal = value; }
        }

		public float DacGain
		{
			get { return this.dacGain; }
			set { this.dacGain = value; }
        }

        public List<ProfilerGate> Gates
        {
            get { return this.gates; }
            set 
            { 
                // Only this setter enforces the 26-gate rule; the parameterless and byte-array
                // constructors can leave a different count.
                if (value == null || value.Count != NumGates)
                {
                    // Throws the base Exception type, not ArgumentException.
                    throw new Exception(string.Format("Must have {0} velocity gates.", NumGates));
                }
                
                this.gates = value;
            }
        }

	#endregion Properties
    } //class ComboProfilerVelocityReading
} //namespace GARVOVAN.Profile.Utilities.Communications.Protocol
