/*
 * Packs fourteen on/off device options into one 32-bit flag word that moves to and from the
 * instrument as four bytes. The byte-array constructor loads the word from a buffer, and
 * GetAsByteArray writes it back out. Each boolean property reads or changes exactly one bit of
 * that same word. Because of this, flags changed between loading and writing end up in the bytes
 * that are sent. Equality compares the whole word, so bits that no property exposes still affect
 * whether two configurations match.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// Temporary class to store bit flags in a central location.
	/// </summary>
	[Serializable]
	public class DeviceConfiguration
	{
        /// <summary>
        /// Bit 0x01 through bit 0x2000 each belong to one property. Higher bits are never touched
        /// by this class, but they are kept exactly as read and written back unchanged.
        /// </summary>
        private uint deviceFlags = 0;

        /// <summary>
        /// Starts with every option disabled, because the flag word is zero.
        /// </summary>
        public DeviceConfiguration()
        {
        }

        /// <summary>
        /// Reads four bytes starting at Offset, in the machine's byte order. BitConverter throws if
        /// Data is null or has fewer than four bytes from Offset onward. Nothing is caught here, so
        /// that exception reaches the caller.
        /// </summary>
        public DeviceConfiguration(byte[] Data, int Offset)
        {
            deviceFlags = BitConverter.ToUInt32(Data, Offset);
        }

        /// <summary>
        /// Always returns four bytes, in the same byte order the constructor reads. For example, a
        /// word of 0x05 comes back from the constructor as 0x05, so a load-then-save round trip
        /// leaves the word unchanged.
        /// </summary>
        public byte[] GetAsByteArray()
        {
            return BitConverter.GetBytes(deviceFlags);
        }

        /// <summary>
        /// Enables (or disables) the use of the velocity sensor
        /// </summary>
        public bool VelocityEnable
        {
            // The getter masks off every bit except the one for this option. Any non-zero result
            // means the option is enabled.
            get
            {
                if ((deviceFlags & 0x01) != 0)  // bit1
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            // Setting true ORs the mask in and setting false ANDs with its complement. Only this
            // one bit changes. For example, a word of 0x05 set to false becomes 0x04.
            set
            {
                if (value == true)
                {
                    deviceFlags |= 0x01;
                }
                else
                {
                    // The u suffix makes the complement a uint, 0xFFFFFFFE. Without it, ~0x01 is
                    // the int -2, which does not convert implicitly for a compound assignment to
                    // the uint field.
                    deviceFlags &= ~(0x01u);
                }
            }
        }

        /// <summary>
        /// Enables (or disables) the use of the profiler ultrasonic depth sensor.
        /// </summary>
        public bool UltrasonicDepthEnable
        {
            get
            {
                if ((deviceFlags & 0x02) != 0)  // bit2
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            set
            {
                if (value == true)
                {
                    deviceFlags |= 0x02;
                }
                else
                {
                    deviceFlags &= ~(0x02u);
                }
            }
        }

        /// <summary>
        /// Enables (or disables) the use of the profiler pressure depth sensor.
        /// </summary>
        public bool PressureDepthEnable
        {
            get
            {
                if ((deviceFlags & 0x04) != 0)  // bit3
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            set
            {
                if (value == true)
                {
                    deviceFlags |= 0x04;
                }
                else
                {
                    deviceFlags &= ~(0x04u);
                }
            }
        }

        /// <summary>
        /// Enables (or disables) the use of the Rangeduino Ultrasonic Depth Sensor.
        /// </summary>
        public bool ISUltrasonicDepthEnable
        {
            get
            {
                if ((deviceFlags & 0x08) != 0)  // bit4
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            set
            {
                if (value == true)
                {
                    deviceFlags |= 0x08;
                }
                else
                {
                    deviceFlags &= ~(0x08u);
                }
            }
        }

        /// <summary>
        /// Uses bit 0x10 of the word, following the same read and write pattern as the properties
        /// above.
        /// </summary>
        public bool ENSEnable
        {
            get
            {
                if ((deviceFlags & 0x10) != 0)  // bit5
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            set
            {
                if (value == true)
                {
                    deviceFlags |= 0x10;
                }
                else
                {
                    deviceFlags &= ~(0x10u);
                }
            }
        }

        /// <summary>
        /// Uses bit 0x20; setting it leaves the lower five option bits as they were.
        /// </summary>
        public bool RainProcessingEnable
        {
            get
            {
                if ((deviceFlags & 0x20) != 0)  // bit6
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            set
            {
                if (value == true)
                {
                    deviceFlags |= 0x20;
                }
                else
                {
                    deviceFlags &= ~(0x20u);
                }
            }
        }

        public bool DiscreteInputEnable
        {
            get
            {
                if ((deviceFlags & 0x40) != 0)  // bit7
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            set
            {
                if (value == true)
                {
                    deviceFlags |= 0x40;
                }
                else
                {
                    deviceFlags &= ~(0x40u);
                }
            }
        }

        /// <summary>
        /// Uses bit 0x80, the highest bit of the word's first byte. The options from here on spill
        /// into the second byte written by GetAsByteArray.
        /// </summary>
        public bool VelocityPipeCurveEnable
        {
            get
            {
                if ((deviceFlags & 0x80) != 0)  // bit8
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            set
            {
                if (value == true)
                {
                    deviceFlags |= 0x80;
                }
                else
                {
                    deviceFlags &= ~(0x80u);
                }
            }
        }

        /// <summary>
        /// Uses bit 0x100, the lowest bit of the second byte of the serialized word.
        /// </summary>
        public bool AutoPressureCalibration
        {
            get
            {
                if ((deviceFlags & 0x100) != 0)  // bit9
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            set
            {
                if (value == true)
                {
                    deviceFlags |= 0x100;
                }
                else
                {
                    deviceFlags &= ~(0x100u);
                }
            }
        }

        public bool AnalogInput1Enable
        {
            get
            {
                if ((deviceFlags & 0x200) != 0)  // bit10
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            set
            {
                if (value == true)
                {
                    deviceFlags |= 0x200;
                }
                else
                {
                    deviceFlags &= ~(0x200u);
                }
            }
        }

        public bool AnalogInput2Enable
        {
            get
            {
                if ((deviceFlags & 0x400) != 0)  // bit11
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            set
            {
                if (value == true)
                {
                    deviceFlags |= 0x400;
                }
                else
                {
                    deviceFlags &= ~(0x400u);
                }
            }
        }

        public bool AnalogOutput1Enable
        {
            get
            {
                if ((deviceFlags & 0x800) != 0)  // bit12
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            set
            {
                if (value == true)
                {
                    deviceFlags |= 0x800;
                }
                else
                {
                    deviceFlags &= ~(0x800u);
                }
            }
        }

        public bool AnalogOutput2Enable
        {
            get
            {
                if ((deviceFlags & 0x1000) != 0)  // bit13
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            set
            {
                if (value == true)
                {
                    deviceFlags |= 0x1000;
                }
                else
                {
                    deviceFlags &= ~(0x1000u);
                }
            }
        }

        /// <summary>
        /// Uses bit 0x2000, the highest bit any property of this class reads or writes.
        /// </summary>
        public bool LowFlowAlarmEnable
        {
            get
            {
                if ((deviceFlags & 0x2000) != 0)  // bit14
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            set
            {
                if (value == true)
                {
                    deviceFlags |= 0x2000;
                }
                else
                {
                    deviceFlags &= ~(0x2000u);
                }
            }
        }

        /// <summary>
        /// Casting to object compares references, so this null check does not call the overloaded
        /// operator again and recurse.
        /// </summary>
        public static bool operator ==(DeviceConfiguration c1, DeviceConfiguration c2)
        {
            try
            {
                // Two nulls count as equal. One null against an instance is unequal, and Equals is
                // never reached in that case.
                if ((object)c1 == null || (object)c2 == null)
                {
                    if ((object)c1 == null && (object)c2 == null)
                        return true;
                    else
                        return false;
                }
                // Unlike Equals on its own, this also rejects a derived type whose flags happen to
                // match.
                if (c1.GetType() != c2.GetType())
                    return false;

                // At this point both sides are non-null and of the same type, so the result
                // depends only on the flag words.
                return c1.Equals(c2);
            }
            catch
            {
                // Any exception raised while comparing is reported as "not equal" instead of
                // reaching the caller.
                return false;
            }
        }


        /// <summary>
        /// Defined through == so that the two operators always give opposite answers, including the
        /// null cases.
        /// </summary>
        public static bool operator !=(DeviceConfiguration c1, DeviceConfiguration c2)
        {
            return !(c1 == c2);
        }

        // Override
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Compares only the flag word. An object of an unrelated type or a null argument both give
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            DeviceConfiguration cnode = null;
            try
            {
                // A failed cast throws InvalidCastException, which the catch turns into false. A
                // null argument casts to null without throwing and is handled just below.
                cnode = (DeviceConfiguration)obj;
            }
            catch
            {
                return false;
            }
            if ((object)cnode == null)
                return false;
            // The values are compared whole, including bits above 0x2000 that no property exposes.
            if (this.deviceFlags == cnode.deviceFlags)
                return true;
            else
                return false;

        } 
    }
}
