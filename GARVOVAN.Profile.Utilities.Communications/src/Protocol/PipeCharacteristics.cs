using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
    /// <summary>
    /// Provides a profile for characteristics about the area the monitoring equipment
    /// setup is attempting to measure.
    /// </summary>
    [Serializable]
    public class PipeCharacteristics
    {
        #region Constructors

        /// <summary>
        /// Constructs a new instance of the PipeCharacteristics class.
        /// </summary>
        public PipeCharacteristics()
        {
            // The wire block always carries 30 VelK entries, so a new profile starts with a
            // neutral factor of 1.0 in each rather than 0.
            for (int i = 0; i < pcVelkTable.Length; i++)
            {
                pcVelkTable[i] = 1.0f;
            }
        }

        /// <summary>
        /// Constructs a new instance of the PipeCharacteristics class,
        /// initializing its properties with the values in the buffer.
        /// </summary>
        /// <param name="Data">
        /// The byte buffer that contains the data with which to initialize
        /// this instance of the PipeCharacterisitics class.
        /// </param>
        /// <param name="Offset">
        /// The offset into the specified byte buffer where the data with which to
        /// initialize the PipeCharacteristics is located.
        /// </param>
        public PipeCharacteristics(byte[] Data, int Offset)
        {
            // The block is read at fixed offsets with BitConverter, which uses the machine's byte
            // order; Data must hold at least Offset + 172 bytes (52 header bytes plus 30 floats of
            // 4 bytes).
            pcPipeHeight = BitConverter.ToSingle(Data, Offset);
            pcGain = BitConverter.ToSingle(Data, Offset + 4);
            int GainDateFiveK = BitConverter.ToInt32(Data, Offset + 8);
            // A stored zero means no gain date was ever recorded, so it maps to the same 1 January
            // 2000 default that a new instance uses.
            if (GainDateFiveK != 0)
            {
                pcGainDate = AccuYapp.FiveKToDateTime(GainDateFiveK);
            }
            else
            {
                pcGainDate = new DateTime(2000, 1, 1);
            }
            // Bytes 12 to 23 after the gain date are skipped here, and GetAsByteArray leaves them
            // zero.
            pcHydroCoeff = BitConverter.ToSingle(Data, Offset + 24);
            pcSilt = BitConverter.ToSingle(Data, Offset + 28);
            pcRoughness = BitConverter.ToSingle(Data, Offset + 32);
            pcSlope = BitConverter.ToSingle(Data, Offset + 36);
            pcPipeType = BitConverter.ToSingle(Data, Offset + 40);
            pcManualPoints = BitConverter.ToSingle(Data, Offset + 44);
            pcFrictionFactor = BitConverter.ToSingle(Data, Offset + 48);
            // The count is fixed at 30 to match the wire layout, not taken from
            // pcVelkTable.Length; for example entry 29 sits at offset 52 + 116 = 168.
            for (int i = 0; i < 30; i++)
            {
                pcVelkTable[i] = BitConverter.ToSingle(Data, Offset + 52 + (i * 4));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Get a byte array represenation of the contents of this instance
        /// of the PipeCharacteristics class.
        /// </summary>
        /// <returns>
        /// A byte array that contains the data that represents this instance
        /// of the PipeCharacteristics class.
        /// </returns>
        public byte[] GetAsByteArray()
        {
            // The size comes from the table length, 30 * 4 + 52 = 172 bytes; the VelK setter only
            // accepts 30-element arrays, so this matches what the reading constructor expects.
            byte[] Data = new byte[pcVelkTable.Length * 4 + 52];
            Array.Copy(BitConverter.GetBytes(pcPipeHeight), 0, Data, 0, 4);
            Array.Copy(BitConverter.GetBytes(pcGain), 0, Data, 4, 4);
            // The date is written back in the same four-byte form the reading constructor decodes
            // at offset 8.
            Array.Copy(BitConverter.GetBytes(AccuYapp.DateTimeToFiveK(pcGainDate)), 0, Data, 8, 4);
            Array.Copy(BitConverter.GetBytes(pcHydroCoeff), 0, Data, 24, 4);
            Array.Copy(BitConverter.GetBytes(pcSilt), 0, Data, 28, 4);
            Array.Copy(BitConverter.GetBytes(pcRoughness), 0, Data, 32, 4);
            Array.Copy(BitConverter.GetBytes(pcSlope), 0, Data, 36, 4);
            Array.Copy(BitConverter.GetBytes(pcPipeType), 0, Data, 40, 4);
            Array.Copy(BitConverter.GetBytes(pcManualPoints), 0, Data, 44, 4);
            Array.Copy(BitConverter.GetBytes(pcFrictionFactor), 0, Data, 48, 4);
            for (int i = 0; i < pcVelkTable.Length; i++)
            {
                Array.Copy(BitConverter.GetBytes(pcVelkTable[i]), 0, Data, 52 + (i * 4), 4);
            }
            return Data;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the height of the pipe into which the monitoring equipment is introduced.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// An attempt was made to set this property to a negative value.
        /// </exception>
        public float PipeHeight
        {
            get
            {
                return pcPipeHeight;
            }

            set
            {
                // Zero is allowed; only negative heights are rejected. NaN fails this test and
                // throws.
                if (value >= 0)
                {
                    pcPipeHeight = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Pipe Height", value, "Pipe height must be greater than or equal 0.");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gain at which the equipment is currently set.
        /// </summary>
        public float Gain
        {
            get
            {
                return pcGain;
            }

            set
            {
                pcGain = value;
            }
        }

        /// <summary>
        /// Gets or sets the date and time at which the Gain property was set.
        /// </summary>
        public DateTime GainDate
        {
            get
            {
                return pcGainDate;
            }

            set
            {
                pcGainDate = value;
            }
        }

        /// <summary>
        /// Gets or sets the hydraulic equation coefficient.
        /// </summary>
        public float HydraulicCoefficient
        {
            get
            {
                return pcHydroCoeff;
            }

            set
            {
                pcHydroCoeff = value;
            }
        }

        /// <summary>
        /// Gets or sets the depth of any silt that has collected in the pipe.
        /// </summary>
        public float Silt
        {
            get
            {
                return pcSilt;
            }

            set
            {
                pcSilt = value;
            }
        }

        /// <summary>
        /// Gets or sets the roughness coefficient of this pipe.
        /// </summary>
        public float Roughness
        {
            get
            {
                return pcRoughness;
            }

            set
            {
                pcRoughness = value;
            }
        }

        /// <summary>
        /// Gets or sets the slope of the area being monitored.
        /// </summary>
        public float Slope
        {
            get
            {
                return pcSlope;
            }

            set
            {
                pcSlope = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of pipe. 0 for round, 1 for square.
        /// </summary>
        public float Type
        {
            get
            {
                return pcPipeType;
            }

            set
            {
                pcPipeType = value;
            }
        }

        /// <summary>
        /// Gets or sets ManualPoints. If this value is not zero the data is manual pointed.
        /// </summary>
        public float ManualPoints
        {
            get
            {
                return pcManualPoints;
            }

            set
            {
                pcManualPoints = value;
            }
        }

        /// <summary>
        /// Gets or sets the friction factor.
        /// </summary>
        public float FrictionFactor
        {
            get
            {
                return pcFrictionFactor;
            }

            set
            {
                pcFrictionFactor = value;
            }
        }

        /// <summary>
        /// Gets or sets the VelK (flow technology correction factor) lookup table. This table should contain
        /// 30 float values.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// An attempt was made to set this property to an array that is not 30 elements long..
        /// </exception>
        public float[] VelK
        {
            get
            {
                return pcVelkTable;
            }

            set
            {
                // The setter keeps the caller's array rather than a copy, so later changes to that
                // array show up in this profile and in GetAsByteArray. A null value throws
                // NullReferenceException here.
                if (value.GetLength(0) == 30)
                {
                    pcVelkTable = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("VelK Table", value.GetLength(0), "VelK table must be 30 elements in length.");
                }
            }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Height of the pipe being monitored.
        /// </summary>
        internal float pcPipeHeight = 36.0f;

        /// <summary>
        /// Software gain.
        /// </summary>
        internal float pcGain = 0.9f;

        /// <summary>
        /// Date the gain was last set.
        /// </summary>
        internal DateTime pcGainDate = new DateTime(2000, 1, 1);

        /// <summary>
        /// Hydraulic equation coefficient.
        /// </summary>
        internal float pcHydroCoeff = 0.0f;

        /// <summary>
        /// Amount of silt coliected in the pipe.
        /// </summary>
        internal float pcSilt = 0.0f;

        /// <summary>
        /// Roughness of the pipe.
        /// </summary>
        internal float pcRoughness = 0.0f;

        /// <summary>
        /// Slope of the pipeway.
        /// </summary>
        internal float pcSlope = 0.0f;

        /// <summary>
        /// Shape of the pipe - 0: round, 1: square.
        /// </summary>
        internal float pcPipeType = 0.0f;

        /// <summary>
        /// If set then data in profie is manual pointed.
        /// </summary>
        internal float pcManualPoints = 0.0f;

        /// <summary>
        /// Friction factor.
        /// </summary>
        internal float pcFrictionFactor = 0.0f;

        /// <summary>
        /// Velocity corrective factor lookup table.
        /// </summary>
        internal float[] pcVelkTable = new float[30];

        #endregion
    }
}
