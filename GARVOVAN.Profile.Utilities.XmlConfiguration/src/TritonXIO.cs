/*
 * Holds settings for an I/O expansion device with two channels each of analog input, analog
 * output, digital input and digital output. Each channel is slot 0 or 1 of a set of public
 * two-element parallel arrays. An entity code of -1 means no assignment, and the constructor gives
 * that to every channel. The lookup methods turn a slot's entity code into a display name or a
 * unit, and the output and digital names come from "name,code;" pair lists passed to
 * ComboBoxHelper. Equals compares every array slot for both indexes after base equality.
 */
using GARVOVAN.Profile.Utilities.Core;
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class TritonXIO : Device
    {
        public TritonXIO()
        {
            type = DeviceType.XIO;
            // Instance field initializers run before the constructor body, so the arrays already
            // exist when these writes happen.
            AnalogInputEntity[0] = -1;
            AnalogInputEntity[1] = -1;
            AnalogOutputEntity[0] = -1;
            AnalogOutputEntity[1] = -1;
            DigitalInputEntity[0] = -1;
            DigitalInputEntity[1] = -1;
            DigitalOutputEntity[0] = -1;
            DigitalOutputEntity[1] = -1;
        }

        /// <summary>
        /// Public array fields can be replaced by callers. Equals and the lookup methods index
        /// slots 0 and 1, so each array needs at least two elements.
        /// </summary>
        public short[] AnalogInputEntity = new short[2];
        public float[] AnalogInputMinimum = new float[2];
        public float[] AnalogInputMaximum = new float[2];
        public bool[] AnalogInputAverage = new bool[2];
        public bool[] AnalogInputStoreData = new bool[2];
        public bool[] AnalogInputStoreMin = new bool[2];
        public bool[] AnalogInputStoreMax = new bool[2];
        public bool[] AnalogInputStoreAvg = new bool[2];

        public short[] AnalogOutputEntity = new short[2];
        public float[] AnalogOutputMinimum = new float[2];
        public float[] AnalogOutputMaximum = new float[2];
        public float[] AnalogOutputManual = new float[2];
        public bool[] AnalogOutputEnableManual = new bool[2];

        public short[] DigitalInputEntity = new short[2];
        public bool[] DigitalInputStoreData = new bool[2];

        public short[] DigitalOutputEntity = new short[2];

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public override DeviceType Type
        {
            get { return type; }
            set
            {
                switch (value)
                {
                    case DeviceType.XIO:
                        type = value;
                        break;
                    default:
                        throw new Exception("Type must be an XIO");
                }
            }
        }

        public override bool Equals(object obj)
        {
            bool isEqual = false;

            if (obj != null && obj is TritonXIO)
            {
                if (base.Equals(obj))
                {
                    TritonXIO xio = (TritonXIO)obj;
                    bool isAnalogAndDigital = true;
                    // Fixed at two channels. Both slots of all 16 arrays must match, floats
                    // exactly.
                    for (int i = 0; i < 2; i++)
                    {
                        if (AnalogInputEntity[i] != xio.AnalogInputEntity[i] ||
                            AnalogInputMinimum[i] != xio.AnalogInputMinimum[i] ||
                            AnalogInputMaximum[i] != xio.AnalogInputMaximum[i] ||
                            AnalogInputAverage[i] != xio.AnalogInputAverage[i] ||
                            AnalogInputStoreData[i] != xio.AnalogInputStoreData[i] ||
                            AnalogInputStoreMin[i] != xio.AnalogInputStoreMin[i] ||
                            AnalogInputStoreMax[i] != xio.AnalogInputStoreMax[i] ||
                            AnalogInputStoreAvg[i] != xio.AnalogInputStoreAvg[i] ||

                            AnalogOutputEntity[i] != xio.AnalogOutputEntity[i] ||
                            AnalogOutputMinimum[i] != xio.AnalogOutputMinimum[i] ||
                            AnalogOutputMaximum[i] != xio.AnalogOutputMaximum[i] ||
                            AnalogOutputManual[i] != xio.AnalogOutputManual[i] ||
                            AnalogOutputEnableManual[i] != xio.AnalogOutputEnableManual[i] ||

                            DigitalInputEntity[i] != xio.DigitalInputEntity[i] ||
                            DigitalInputStoreData[i] != xio.DigitalInputStoreData[i] ||

                            DigitalOutputEntity[i] != xio.DigitalOutputEntity[i])
                        {
                            // The first mismatch ends the scan, and the result stays false.
                            isAnalogAndDigital = false;
                            break;
                        }
                    }

                    isEqual = isAnalogAndDigital;
                }
            }
            return isEqual;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Maps a code pair to a name prefix, and the channel number comes from the index, not from
        /// the code. For example, code 817 at index 1 gives "DEPTH_A2", and 817 at index 0 gives
        /// "DEPTH_A1". Codes not listed, including -1, give "None". An index outside 0 to 1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string GetAnalogInputName(short index)
        {
            string name = "None";

            switch (AnalogInputEntity[index])
            {
                case 800:
                case 801:
                    name = string.Format("ANALOG{0}", index + 1);
                    break;
                case 816:
                case 817:
                    name = string.Format("DEPTH_A{0}", index + 1);
                    break;
                case 832:
                case 833:
                    name = string.Format("VEL_A{0}", index + 1);
                    break;
                case 848:
                case 849:
                    name = string.Format("Q_A{0}", index + 1);
                    break;
                case 864:
                case 865:
                    name = string.Format("TMP_A{0}", index + 1);
                    break;
                case 880:
                case 881:
                    name = string.Format("PH_A{0}", index + 1);
                    break;
            }

            return name;
        }

        /// <summary>
        /// Uses the same code pairs as the name lookup, but 880 and 881 have no case here, so they
        /// return Units.Unknown, as do -1 and any unlisted code.
        /// </summary>
        public Units GetAnalogInputUnits(short index)
        {
            Units units = Units.Unknown;

            switch (AnalogInputEntity[index])
            {
                case 800:
                case 801:
                    units = Units.Volts;
                    break;
                case 816:
                case 817:
                    units = Units.FeetInch;
                    break;
                case 832:
                case 833:
                    units = Units.FPS;
                    break;
                case 848:
                case 849:
                    units = Units.CFS;
                    break;
                case 864:
                case 865:
                    units = Units.Celsius;
                    break;
            }

            return units;
        }

        /// <summary>
        /// Builds a semicolon-separated list of "name,code" pairs, from "None,-1" through codes 15
        /// to 40 with gaps, and passes it to the helper together with the slot's code.
        /// </summary>
        public string GetAnalogOutputName(short index)
        {
            string analogOutput = "None,-1;";
            analogOutput += "BTYVOLT,15;QTHRESHOLD_MP1,16;QMLI-AVG_MP1,17;DMLIAVG_MP1,18;DTHRESHOLD_MP1,19;";
            analogOutput += "UNIDEPTH_MP1,22;VELOCITY_MP1,23;FLOW_MP1,24;FLOW_TOTAL_MP1,25;ULTRASONIC_CH1,26;RAWVEL_CH1,27;PRESSURE_CH1,28;SURCHARGEVEL_CH1,29;TEMPERATURE_CH1,30;";
            analogOutput += "UNIDEPTH_MP2,32;VELOCITY_MP2,33;FLOW_MP2,34;FLOW_TOTAL_MP2,35;ULTRASONIC_CH2,36;RAWVEL_CH2,37;PRESSURE_CH2,38;SURCHARGEVEL_CH2,39;TEMPERATURE_CH2,40";

            return ComboBoxHelper.GetComboBoxPairsString(analogOutput, (int)AnalogOutputEntity[index]);
        }

        /// <summary>
        /// Maps an output code to its unit. For example, 24 gives CFS, 25 gives CubicFeet, 15 gives
        /// BatteryVolts and -1 gives Unknown. This table also covers codes such as 0 to 14 that do
        /// not appear in the output name list.
        /// </summary>
        public Units GetAnalogOutputUnits(short index)
        {
            Units units = Units.Unknown;

            switch (AnalogOutputEntity[index])
            {
                case 1:
                case 2:
                case 9:
                case 10:
                case 18:
                case 19:
                case 20:
                case 22:
                case 26:
                case 28:
                case 32:
                case 36:
                case 38:
                    units = Units.FeetInch;
                    break;
                case 0:
                case 8:
                case 14:
                case 23:
                case 27:
                case 29:
                case 33:
                case 37:
                case 39:
                    units = Units.FPS;
                    break;
                case 12:
                case 13:
                case 16:
                case 17:
                case 24:
                case 34:
                    units = Units.CFS;
                    break;
                case 3:
                case 11:
                case 30:
                case 40:
                    units = Units.Celsius;
                    break;
                case 15:
                    units = Units.BatteryVolts;
                    break;
                case 25:
                case 35:
                    units = Units.CubicFeet;
                    break;
            }

            return units;
        }

        /// <summary>
        /// Builds a two-pair list whose second pair is named after the channel and carries the
        /// slot's own code. For example, index 0 with code 5 gives "None,-1;DI1,5", so any
        /// nonnegative code has a matching pair.
        /// </summary>
        public string GetDigitalInputName(short index)
        {
            string digitalInput = "None,-1;DI{0},{1}";
            string di = string.Format(digitalInput, index + 1, DigitalInputEntity[index]);
            return ComboBoxHelper.GetComboBoxPairsString(di, DigitalInputEntity[index]);
        }

        public string GetDigitalOutputName(short index)
        {
            // A fixed list of "name,code" pairs. A code that is not in the list is still passed to
            // the helper as it is.
            string digitalOutput = "None,-1;HIGH_LEVEL,3272;HIGH_HIGH,3273;LOW_FLOW,3274;HIGH2,3288;HIGHHIGH2,3289;LOW_FLOW2,3290";
            return ComboBoxHelper.GetComboBoxPairsString(digitalOutput, DigitalOutputEntity[index]);
        }
    }
}
