using System;
using System.Text;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
    /// <summary>
    /// Class that describes a day of the PIC radio timer.
    /// </summary>
    [Serializable]
    public class RadioTimerDay
    {
        /// <summary>
        /// Constructor that uses hard-coded default values for timer day setup.
        /// </summary>
        public RadioTimerDay()
        {
        }

        /// <summary>
        /// Constructor that sets up passed values.
        /// </summary>
        /// <param name="Mode">The mode: timer off, timer on, timer on-demand (operator calls), timer span.</param>
        /// <param name="spanStart">The starting hour of the day.</param>
        /// <param name="spanEnd">The ending hour of the day.</param>
        public RadioTimerDay(RadioTimerDayMode Mode, 
            int spanStart, int spanEnd)
        {
            this.radioMode = Mode;
            this.radioSpanStart = spanStart;
            this.radioSpanEnd = spanEnd;
            // Normalizes the span so start never exceeds end.
            this.FixSpan();
        }

        /// <summary>
        /// Constructor that uses byte array values.
        /// </summary>
        /// <param name="Data">The byte array that contains the data.</param>
        /// <param name="Offset">The offset of the source data.</param>
        /// <param name="ReverseBytes">Indicates whether the byte order of each value is reversed.</param>
        /// <exception cref="System.ArgumentNullException">The supplied byte array is null.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">The supplied offset is out of range.</exception>
        public RadioTimerDay(byte[] Data, int Offset, bool ReverseBytes)
        {
            // The three 4-byte integers are mode, start hour and end hour. When ReverseBytes is
            // set, each value passes through YappMessenger.ReverseLong before use.
            if (ReverseBytes)
            {
                int temp_mode = (int)YappMessenger.ReverseLong(BitConverter.ToUInt32(Data, Offset));
                // The mode is not checked against defined enum members, and spans read from bytes
                // are stored without FixSpan.
                this.radioMode = (RadioTimerDayMode)temp_mode;
                this.radioSpanStart = (int)YappMessenger.ReverseLong(BitConverter.ToUInt32(Data, Offset + 4));
                this.radioSpanEnd = (int)YappMessenger.ReverseLong(BitConverter.ToUInt32(Data, Offset + 8));
            }
            else
            {
                int temp_mode = BitConverter.ToInt32(Data, Offset);
                this.radioMode = (RadioTimerDayMode)temp_mode;
                this.radioSpanStart = BitConverter.ToInt32(Data, Offset + 4);
                this.radioSpanEnd = BitConverter.ToInt32(Data, Offset + 8);
            }
        }

        #region Private members

        internal RadioTimerDayMode radioMode = RadioTimerDayMode.RTOff;
        internal int radioSpanStart = 0;
        internal int radioSpanEnd = 23;

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the mode -- timer on, timer off, timer on-demand (operator calls), timer span.
        /// </summary>
        public RadioTimerDayMode Mode
        {
            get { return this.radioMode; }
            set { this.radioMode = value; }
        }

        /// <summary>
        /// Gets or sets the the starting hour of the day.
        /// </summary>
        public int SpanStart
        {
            get { return this.radioSpanStart; }
            set { this.radioSpanStart = value; FixSpan(); }
        }

        /// <summary>
        /// Gets or sets the ending hour of the day.
        /// </summary>
        public int SpanEnd
        {
            get { return this.radioSpanEnd; }
            set { this.radioSpanEnd = value; FixSpan(); }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Gets an array containing the property values of the object.
        /// </summary>
        /// <returns>A byte array containing the property values of the object.</returns>
        public byte[] GetAsByteArray()
        {
            // Always written in the platform's native byte order. The reverse option exists only
            // on read.
            byte[] bvr = new byte[12];

            Array.Copy(BitConverter.GetBytes((int)this.radioMode), 0, bvr, 0, 4);
            Array.Copy(BitConverter.GetBytes(this.radioSpanStart), 0, bvr, 4, 4);
            Array.Copy(BitConverter.GetBytes(this.radioSpanEnd), 0, bvr, 8, 4);
            return bvr;
        }

        #endregion

        #region Private methods

        private void FixSpan()
        {
            // Swaps out-of-order hours, so setting start 20 with end 6 gives start 6 and end 20.
            // Setting SpanStart above the current end therefore moves that value into SpanEnd.
            if (this.radioSpanStart > this.radioSpanEnd)
            {
                int temp = this.radioSpanEnd;
                this.radioSpanEnd = this.radioSpanStart;
                this.radioSpanStart = temp;
            }
        }

        #endregion
    }
}
