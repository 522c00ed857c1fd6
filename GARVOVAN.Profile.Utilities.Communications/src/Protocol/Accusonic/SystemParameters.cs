/*
 * Converts thirteen system settings between typed fields and a 52-byte block of 4-byte values. The
 * byte-array constructor reads each value at a fixed offset in the caller's buffer and turns enum
 * codes into members with Enum.ToObject. ToByteArray writes them back at the same offsets into a
 * new array, and the properties get and set the fields with no checks. The first five slots hold
 * floats, even for the three enum settings among them, and the other eight hold 32-bit ints.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	/// <summary>
	/// Fixed 52-byte block of system settings. Values are read with BitConverter, so byte order
	/// follows the host machine.
	/// </summary>
	[Serializable()]
	public class SystemParameters
	{
		/// <summary>
		/// Except eSamplingRate, these enums number their members from 0 upward, and those numbers
		/// are what the byte layout stores. Reordering or inserting members changes how stored
		/// blocks decode.
		/// </summary>
		public enum eAnalogOutScaling
		{
			NonIsolated,
			Isolated
		}

		public enum eDetectionMethod
		{
			Automatic,
			FirstNegative,
			Envelope
		}

		public enum eDisplayUnits
		{
			Liters,
			MillionLiters,
			CubicMeters,
			CubicFeet,
			MillionGallons,
			Omit
		}

		public enum eFlowAverageInterval
		{
			None,
			One,
			Two,
			Five,
			Ten,
			Fifteen
		}

		public enum eMeasurementInterval
		{
			Maximum,
			One,
			Two,
			Five,
			Ten
		}

		public enum eMode
		{
			Pipe,
			Compound
		}

		/// <summary>
		/// These members carry their rate in hertz, and that number goes into the float slot at
		/// offset 12. Each is below 2^24, so a float holds it exactly and it round-trips.
		/// </summary>
		public enum eSamplingRate
		{
			TwoMHz = 2000000,
			FiveMHz = 5000000,
			TenMHz = 10000000
		}

		public enum eSerialData
		{
			None,
			HandHeld,
			Argus,
			Drax
		}

		/// <summary>
		/// These defaults apply only when the object is built without data.
		/// </summary>
		private float flowScaling = 1.0f;
		private float volumeScaling = 1000f;
		private eMeasurementInterval measurementInterval = eMeasurementInterval.Ten;
		private eSamplingRate samplingRate = eSamplingRate.TenMHz;
		private eAnalogOutScaling analogOutScaling = eAnalogOutScaling.NonIsolated;
		private int numberOfAccumulations = 4;
		private eUnits units = eUnits.English;
		private eSerialData serialData = eSerialData.None;
		private bool autoStoreParameters = true;
		private eMode mode = eMode.Pipe;
		private eFlowAverageInterval flowAverage = eFlowAverageInterval.None;
		private eDisplayUnits displayUnits = eDisplayUnits.CubicFeet;
		private eDetectionMethod detectionMethod = eDetectionMethod.Automatic;

		public SystemParameters()
		{

		}

		/// <summary>
		/// An array of exactly 52 bytes at Offset 0 passes both checks, and nothing is read until
		/// both pass.
		/// </summary>
		public SystemParameters(byte[] Data, int Offset)
		{
			// At least 52 bytes must remain after Offset.
			if (Data.Length >= 52)
			{
				if (Data.Length - Offset >= 52)
				{
					// Each value is copied out, so Data is not kept.
					this.flowScaling = BitConverter.ToSingle(Data, Offset);
					this.volumeScaling = BitConverter.ToSingle(Data, Offset + 4);
					// The first five values are stored as floats. The enum values among them are
					// truncated to int before conversion, so 10000000.0 at offset 12 becomes
					// TenMHz. Enum.ToObject does not reject numbers that are not defined in the
					// enum, so unknown codes pass through.
					this.measurementInterval = (eMeasurementInterval)Enum.ToObject(typeof(eMeasurementInterval), (int)BitConverter.ToSingle(Data, Offset + 8));
					this.samplingRate = (eSamplingRate)Enum.ToObject(typeof(eSamplingRate), (int)BitConverter.ToSingle(Data, Offset + 12));
					this.analogOutScaling = (eAnalogOutScaling)Enum.ToObject(typeof(eAnalogOutScaling), (int)BitConverter.ToSingle(Data, Offset + 16));
					// From offset 20 on, values are 32-bit ints.
					this.numberOfAccumulations = BitConverter.ToInt32(Data, Offset + 20);
					this.units = (eUnits)Enum.ToObject(typeof(eUnits), BitConverter.ToInt32(Data, Offset + 24));
					this.serialData = (eSerialData)Enum.ToObject(typeof(eSerialData), BitConverter.ToInt32(Data, Offset + 28));
					// Any nonzero word reads as true.
					this.autoStoreParameters = BitConverter.ToInt32(Data, Offset + 32) != 0;
					this.mode = (eMode)Enum.ToObject(typeof(eMode), BitConverter.ToInt32(Data, Offset + 36));
					this.flowAverage = (eFlowAverageInterval)Enum.ToObject(typeof(eFlowAverageInterval), BitConverter.ToInt32(Data, Offset + 40));
					this.displayUnits = (eDisplayUnits)Enum.ToObject(typeof(eDisplayUnits), BitConverter.ToInt32(Data, Offset + 44));
					this.detectionMethod = (eDetectionMethod)Enum.ToObject(typeof(eDetectionMethod), BitConverter.ToInt32(Data, Offset + 48));
					
				}
				else
				{
					throw new ApplicationException("Invalid Offset value.");
				}
			}
			else
			{
				throw new ApplicationException("Invalid data array length.");
			}
		}


		public byte[] ToByteArray()
		{
			// Thirteen 4-byte values at offsets 0 to 48 overwrite all 52 bytes.
			byte[] outByte = new byte[52];
			byte[] tmpByte;

			tmpByte = BitConverter.GetBytes((float)this.flowScaling);
			tmpByte.CopyTo(outByte, 0);
			tmpByte = BitConverter.GetBytes((float)this.volumeScaling);
			tmpByte.CopyTo(outByte, 4);
			// The enum is cast through its int value to float, so eMeasurementInterval.Ten, whose
			// value is 4, is written as 4.0f, and the constructor truncates that back to 4.
			tmpByte = BitConverter.GetBytes((float)this.measurementInterval);
			tmpByte.CopyTo(outByte, 8);
			tmpByte = BitConverter.GetBytes((float)this.samplingRate);
			tmpByte.CopyTo(outByte, 12);
			tmpByte = BitConverter.GetBytes((float)this.analogOutScaling);
			tmpByte.CopyTo(outByte, 16);
			tmpByte = BitConverter.GetBytes((int)this.numberOfAccumulations);
			tmpByte.CopyTo(outByte, 20);
			tmpByte = BitConverter.GetBytes((int)this.units);
			tmpByte.CopyTo(outByte, 24);
			tmpByte = BitConverter.GetBytes((int)this.serialData);
			tmpByte.CopyTo(outByte, 28);
			{
				// True is written as 1, so a nonzero code other than 1 read by the constructor is
				// written back as 1.
				int temp = this.autoStoreParameters ? 1 : 0;
				tmpByte = BitConverter.GetBytes(temp);
				tmpByte.CopyTo(outByte, 32);
			}
			tmpByte = BitConverter.GetBytes((int)this.mode);
			tmpByte.CopyTo(outByte, 36);
			tmpByte = BitConverter.GetBytes((int)this.flowAverage);
			tmpByte.CopyTo(outByte, 40);
			tmpByte = BitConverter.GetBytes((int)this.displayUnits);
			tmpByte.CopyTo(outByte, 44);
			tmpByte = BitConverter.GetBytes((int)this.detectionMethod);
			tmpByte.CopyTo(outByte, 48);

			return outByte;
		}

		/// <summary>
		/// These setters store any value they are given. An enum number outside the defined members
		/// is kept and written out unchanged by ToByteArray.
		/// </summary>
		public float FlowScaling
		{
			get { return this.flowScaling; }
			set { this.flowScaling = value; }
		}

		public float VolumeScaling
		{
			get { return this.volumeScaling; }
			set { this.volumeScaling = value; }
		}

		public eMeasurementInterval MeasurementInterval
		{
			get { return this.measurementInterval; }
			set { this.measurementInterval = value; }
		}

		public eSamplingRate SamplingRate
		{
			get { return this.samplingRate; }
			set { this.samplingRate = value; }
		}

		public eAnalogOutScaling AnalogOutScaling
		{
			get { return this.analogOutScaling; }
			set { this.analogOutScaling = value; }
		}

		public int NumberOfAccumulations
		{
			get { return this.numberOfAccumulations; }
			set { this.numberOfAccumulations = value; }
		}

		public eUnits Units
		{
			get { return this.units; }
			set { this.units = value; }
		}

		public eSerialData SerialData
		{
			get { return this.serialData; }
			set { this.serialData = value; }
		}

		public bool AutoStoreParameters
		{
			get { return this.autoStoreParameters; }
			set { this.autoStoreParameters = value; }
		}

		public eMode Mode
		{
			get { return this.mode; }
			set { this.mode = value; }
		}

		public eFlowAverageInterval FlowAverage
		{
			get { return this.flowAverage; }
			set { this.flowAverage = value; }
		}

		public eDisplayUnits DisplayUnits
		{
			get { return this.displayUnits; }
			set { this.displayUnits = value; }
		}

		public eDetectionMethod DetectionMethod
		{
			get { return this.detectionMethod; }
			set { this.detectionMethod = value; }
		}
	}
}
