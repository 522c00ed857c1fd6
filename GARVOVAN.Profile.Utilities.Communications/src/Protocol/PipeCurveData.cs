using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
    /// <summary>
    /// Provides a representation of the profile's curve characteristics.
    /// </summary>
    [Serializable]
    public class PipeCurveData
    {
        #region Constructors

        /// <summary>
        /// Constructs a new instance of the PipeCurveData class.
        /// </summary>
        public PipeCurveData()
        {
            // No special initialization necessary
        }

        /// <summary>
        /// Constructs a new instance of the PipeCurveData class by extracting the
        /// necessary information from the specified buffer.
        /// </summary>
        /// <param name="Data">
        /// The byte array that contains the DataFromAccuYappGetProfile returned by the Get Profile
        /// message.
        /// </param>
        /// <param name="Offset">
        /// The offset into the specified data buffer that that contains the beginning of
        /// the curve characteristics portion of the profile.
        /// </param>
        public PipeCurveData(byte[] Data, int Offset)
        {
            // The block holds four tables of 32 floats, each 128 bytes long: average velocity at
            // 0, segment counter at 128, interpreted velocity at 256 and depth at 384. Data must
            // hold at least Offset + 512 bytes; the last and expected velocity floats at 512 and
            // 516 are read only when Data holds them.
            for (int i = 0; i < 32; i++)
            {
                avgVel[i] = BitConverter.ToSingle(Data, i * 4 + Offset);
                // The reading order here is average, segment counter, interpreted, depth.
                segCtr[i] = BitConverter.ToSingle(Data, ((i + 32) * 4) + Offset);
                interpVel[i] = BitConverter.ToSingle(Data, ((i + 64) * 4) + Offset);
                dpthTable[i] = BitConverter.ToSingle(Data, ((i + 96) * 4) + Offset);
            }
            if (Data.Length >= Offset + 520)
            {
                lastVel = BitConverter.ToSingle(Data, 512 + Offset);
                expectedVel = BitConverter.ToSingle(Data, 516 + Offset);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Produces a byte array representation of the PipeCurveData class.
        /// </summary>
        /// <returns>
        /// A byte array that contains the PipeCurveData data.
        /// </returns>
        public byte[] GetAsByteArray()
        {
            // 520 bytes are four 128-byte tables followed by the last and expected velocity floats
            // at 512 and 516. Those two are 0 unless this instance was read from a block that
            // holds them.
            byte[] result = new byte[520];
            for (int i = 0; i < 32; i++)
            {
                Array.Copy(BitConverter.GetBytes(avgVel[i]), 0, result, i * 4, 4);
                // The writing order here is average, segment counter, interpreted, depth, which
                // matches the reading constructor.
                Array.Copy(BitConverter.GetBytes(segCtr[i]), 0, result, (i + 32) * 4, 4);
                Array.Copy(BitConverter.GetBytes(interpVel[i]), 0, result, (i + 64) * 4, 4);
                Array.Copy(BitConverter.GetBytes(dpthTable[i]), 0, result, (i + 96) * 4, 4);
            }
            Array.Copy(BitConverter.GetBytes(lastVel), 0, result, 512, 4);
            Array.Copy(BitConverter.GetBytes(expectedVel), 0, result, 516, 4);
            return result;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the average velocities table.
        /// </summary>
        public float[] AverageVelocity
        {
            get
            {
                return avgVel;
            }

            set
            {
                // Only arrays of exactly 32 elements are kept, by reference; a null value throws
                // NullReferenceException.
                if (value.GetLength(0) == 32)
                {
                    avgVel = value;
                }
                else
                {
                    throw new ArgumentException("Invalid array length.", "AverageVelocity");
                }
            }
        }

        /// <summary>
        /// Gets or sets the interpreted velocity table.
        /// </summary>
        public float[] InterpretedVelocity
        {
            get
            {
                return interpVel;
            }

            set
            {
                if (value.GetLength(0) == 32)
                {
                    interpVel = value;
                }
                else
                {
                    throw new ArgumentException("Invalid array length.", "InterpretedVelocity");
                }
            }
        }

        /// <summary>
        /// Gets or sets the segment counter table.
        /// </summary>
        public float[] SegmentCounter
        {
            get
            {
                return segCtr;
            }

            set
            {
                if (value.GetLength(0) == 32)
                {
                    segCtr = value;
                }
                else
                {
                    throw new ArgumentException("Invalid array length.", "SegmentCounter");
                }
            }
        }

        /// <summary>
        /// Gets the depth table.
        /// </summary>
        public float[] DepthTable
        {
            get
            {
                return dpthTable;
            }
        }

        /// <summary>
        /// Gets the last measured velocity.
        /// </summary>
        public float LastVelocity
        {
            get
            {
                return lastVel;
            }
        }

        /// <summary>
        /// Gets the expected velocity.
        /// </summary>
        public float ExpectedVelocity
        {
            get
            {
                return expectedVel;
            }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Average velocity table.
        /// </summary>
        private float[] avgVel = new float[32];

        /// <summary>
        /// Interpolated velocity table.
        /// </summary>
        private float[] interpVel = new float[32];

        /// <summary>
        /// Segment counter table.
        /// </summary>
        private float[] segCtr = new float[32];

        /// <summary>
        /// Depth table.
        /// </summary>
        private float[] dpthTable = new float[32];

        /// <summary>
        /// Last velocity value measured.
        /// </summary>
        private float lastVel = 0;

        /// <summary>
        /// Expected velocity.
        /// </summary>
        private float expectedVel = 0;

        #endregion
    }
}
