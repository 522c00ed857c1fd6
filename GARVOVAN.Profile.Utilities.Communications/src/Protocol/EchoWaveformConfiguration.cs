/*
 * Holds one echo waveform logging setting: a log mode, an upload type and an integer interval,
 * defaulting to Off, LongRangeFinal and 3600. The three values can be set through the properties
 * or the three-value constructor, or parsed from a six-byte record inside a larger byte array. The
 * class is marked serializable, and the parameterless constructor keeps the field defaults.
 */
using System;
using System.Text;
using System.Resources;
using GARVOVAN.Profile.Utilities.Core;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
    [Serializable]
    public class EchoWaveformConfiguration
    {
        #region Private Fields

        private EchoWaveformLogMode logMode = EchoWaveformLogMode.Off;
        private UploadType type = UploadType.LongRangeFinal;
        private int interval = 3600;

        #endregion

        #region Constructors

        public EchoWaveformConfiguration()
        {

        }

        public EchoWaveformConfiguration(EchoWaveformLogMode waveformLogMode, UploadType waveformType, int waveformInterval)
        {
            LogMode = waveformLogMode;
            Type = waveformType;
            Interval = waveformInterval;
        }

        /// <summary>
        /// Reads exactly six bytes starting at Offset: the log mode, then the upload type, then
        /// four bytes for the interval. Checks run in order: null Data, DataLength equal to 6,
        /// array length, non-negative Offset, enough bytes after Offset. For example, a 10-byte
        /// array passes with Offset 4 (10 - 4 = 6) but throws ArgumentException with Offset 5.
        /// </summary>
        public EchoWaveformConfiguration(byte[] Data, int Offset, int DataLength)
        {
            // Supplies the localized message texts used by the exceptions below.
            ResourceManager rManager = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", System.Reflection.Assembly.GetAssembly(this.GetType()));
            if (Data != null)
            {
                if (DataLength == 6)
                {
                    if (Data.GetLength(0) >= DataLength)
                    {
                        if (Offset >= 0)
                        {
                            if (Data.GetLength(0) - Offset >= DataLength)
                            {
                                // The enum casts accept any byte value, including ones that match
                                // no defined member.
                                this.LogMode = (EchoWaveformLogMode)Data[Offset];
                                this.Type = (UploadType)Data[Offset + 1];
                                // The four interval bytes pass through YappMessenger.ReverseLong
                                // before the cast to int.
                                this.Interval = (int)YappMessenger.ReverseLong(BitConverter.ToUInt32(Data, Offset + 2));
                            }
                            else
                            {
                                throw new ArgumentException(rManager.GetString("YappInvalidArgument"), "Offset+DataLength");
                            }
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException("Offset", rManager.GetString("YappInvalidArgument"));
                        }
                    }
                    else
                    {
                        throw new ArgumentException(rManager.GetString("YappArrayLength"), "Data");
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException("DataLength", rManager.GetString("YappInvalidArgument"));
                }
            }
            else
            {
                throw new ArgumentNullException("Data", rManager.GetString("YappNullArgument"));
            }
        }

        #endregion

        #region Public Properties

        public EchoWaveformLogMode LogMode
        {
            get { return logMode; }
            set { logMode = value; }
        }

        public UploadType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// No range check is applied, so any int, including zero or a negative value, is stored.
        /// </summary>
        public int Interval
        {
            get { return interval; }
            set { interval = value; }
        }

        #endregion
    }
}
