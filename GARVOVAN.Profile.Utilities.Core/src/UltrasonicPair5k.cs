/*
 * Decodes one 5k ultrasonic reading from a raw byte buffer into nineteen float values and exposes
 * each through a read-only property. The buffer layout is fixed: consecutive 4-byte floats
 * starting at the given offset. Since no setter exists and the only constructor decodes the
 * buffer, the values cannot change after construction.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Core
{
    /// <summary>
    /// Contains the data that represents a 5k Ultrasonic sensor reading, along with some diagnostic information contained with it.
    /// </summary>
    [Serializable]
    public class UltrasonicPair5k
    {
        /// <summary>
        /// The order in which these fields are declared is not the order in which they appear in
        /// the buffer. The constructor's offsets are the only reference for the layout.
        /// </summary>
        private float udepth = 0;
        private float urange = 0;
        private float tempF = 0;
        private float udepth2 = 0;
        private float vsndairF = 0;
        private float urange2 = 0;
        private float siggaindb = 0;
        private float sigpct = 0;
        private float samplelen = 0;
        private float siggainbits = 0;
        private float siggainvolts = 0;
        private float primaryechobin = 0;
        private float secondaryechobin = 0;
        private float sigmax = 0;
        private float sigmaxbin = 0;
        private float quality = 0;
        private float crystalnatfreq = 0;
        private float transmitFreq = 0;
        private float pulselen = 0;

        /// <summary>
        /// Reads nineteen floats at 4-byte steps, from Offset to Offset + 72, so the buffer needs
        /// 76 bytes from Offset onward. For example, with Offset 100, pulselen is read from bytes
        /// 100 + 72 through 175. BitConverter throws if Data is null or too short. Nothing is
        /// checked or caught here, so a short buffer fails partway through with the fields read so
        /// far discarded. Floats are read in the machine's byte order.
        /// </summary>
        public UltrasonicPair5k(byte[] Data, int Offset)
        {
            udepth = BitConverter.ToSingle(Data, Offset);
            urange = BitConverter.ToSingle(Data, Offset + 4);
            tempF = BitConverter.ToSingle(Data, Offset + 8);
            udepth2 = BitConverter.ToSingle(Data, Offset + 12);
            vsndairF = BitConverter.ToSingle(Data, Offset + 16);
            urange2 = BitConverter.ToSingle(Data, Offset + 20);
            siggaindb = BitConverter.ToSingle(Data, Offset + 24);
            sigpct = BitConverter.ToSingle(Data, Offset + 28);
            // The transmit frequency comes ninth in the buffer, at +32, even though its field is
            // declared near the end.
            transmitFreq = BitConverter.ToSingle(Data, Offset + 32);
            siggainbits = BitConverter.ToSingle(Data, Offset + 36);
            siggainvolts = BitConverter.ToSingle(Data, Offset + 40);
            primaryechobin = BitConverter.ToSingle(Data, Offset + 44);
            secondaryechobin = BitConverter.ToSingle(Data, Offset + 48);			
            sigmax = BitConverter.ToSingle(Data, Offset + 52);			
            sigmaxbin = BitConverter.ToSingle(Data, Offset + 56);			
            quality = BitConverter.ToSingle(Data, Offset + 60);			
            // The crystal natural frequency, sample length and pulse length take the last three
            // slots. The sample length is read from +68, well after the position its field
            // declaration suggests.
            crystalnatfreq = BitConverter.ToSingle(Data, Offset + 64);
            samplelen = BitConverter.ToSingle(Data, Offset + 68);
            pulselen = BitConverter.ToSingle(Data, Offset + 72);
        }


        /// <summary>
        /// Read Only
        /// </summary>
        public float UDepth
        {
            // Like every property below, this returns the value decoded by the constructor and
            // cannot be changed afterwards.
            get { return this.udepth; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float URange
        {
            get { return this.urange; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float TemperatureF
        {
            get { return this.tempF; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float UDepth2
        {
            get { return this.udepth2; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float VelocitySoundInAirF
        {
            get { return this.vsndairF; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float URange2
        {
            get { return this.urange2; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float ADCSignalGainDb
        {
            get { return this.siggaindb; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float ADCSignalPct
        {
            get { return this.sigpct; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float SampleLength
        {
            // Returns the value read from +68, not from the ninth slot that the field order might
            // suggest.
            get { return this.samplelen; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float ADCSignalGainBits
        {
            get { return this.siggainbits; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float ADCSignalGainVolts
        {
            get { return this.siggainvolts; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float PrimaryEchoBin
        {
            get { return this.primaryechobin; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float SecondaryEchoBin
        {
            get { return this.secondaryechobin; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float ADCSignalMax
        {
            get { return this.sigmax; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float ADCSignalMaxBin
        {
            get { return this.sigmaxbin; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float Quality
        {
            get { return this.quality; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float CrystalNaturalFrequency
        {
            get { return this.crystalnatfreq; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float TransmitFrequency
        {
            // Returns the value read from +32.
            get { return this.transmitFreq; }
        }

        /// <summary>
        /// Read Only
        /// </summary>
        public float PulseLength
        {
            // The last float in the buffer layout, read from +72.
            get { return this.pulselen; }
        }
    }
}
