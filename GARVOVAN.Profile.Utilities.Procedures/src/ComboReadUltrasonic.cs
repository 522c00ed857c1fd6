using System;

using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Procedures
{
	/// <summary>
	/// Reads depth from an ultrasonic sensor on a combo device. Holds the pipe height given at
	/// construction and passes it into every result, so one instance serves devices that share that
	/// height.
	/// </summary>
	public class ComboReadUltrasonic : YappReadDevice
	{
		#region Member Variable

		private float pipeHeight = 0;

		#endregion
		#region Events

		public override event CommunicationStatusDelegate communicationStatus;

		#endregion

		#region Constructors
		public ComboReadUltrasonic(Yapp yappComm, int tzOffset, float pipeheight)
            : base(yappComm, tzOffset)
        {
            pipeHeight = pipeheight;
        }

		#endregion

		#region Properties
		public float PipeHeight
		{
			get { return pipeHeight; }
		}
		#endregion

		#region Methods

		/// <summary>
		/// Reads an Ultrasonic sensor using the YAPP communication protocol.
		/// </summary>
		/// <param name="device">TritonSurface or TritonSmartBat which contains information for reading the sensor. The Temperature Sensor and ultrasonic fields are important for these readings.</param>
		/// <returns>Object containing the results of the sensor reading, along with other configurtion fields (ie. pipe height)</returns>
		public override SensorResults Read(Device device)
		{
			// Cleared first so that a thrown validation or communication error leaves Results null
			// rather than holding the previous device's reading.
			mResults = null;

			// Only the four combo ultrasonic device types (Surface and Smart Bat) are accepted; any
			// other type throws before anything is sent to the monitor.
			if (device == null)
				throw new ArgumentNullException("Device is null.");
			else if (device.Type != DeviceType.DT_TRITON_SURFACE_COMBO
				&& device.Type != DeviceType.DT_TRITON_SMART_BAT_COMBO
				&& device.Type != DeviceType.DT_TRITON_SURFACE_SB_COMBO
				&& device.Type != DeviceType.DT_TRITON_SMART_BAT_SB_COMBO)
				throw new Exception("Device must have an ultrasonic bat.");

            communicationStatus?.Invoke("Reading ultrasonic sensor");

            // Only these two types are TritonSurface devices; the other two accepted types are read
            // as TritonSmartBat. Moving a type to the wrong branch makes the cast in the chosen
            // method throw InvalidCastException.
            if(device.Type == DeviceType.DT_TRITON_SURFACE_COMBO
				|| device.Type == DeviceType.DT_TRITON_SURFACE_SB_COMBO)
				mResults = ReadCombo3(device);
			else
				mResults = ReadUltrasonic(device);

			return mResults;
		}

		/// <summary>
		/// Reads an Ultrasonic sensor using the YAPP communication protocol.
		/// </summary>
		/// <param name="device">TritonSurface or TritonSmartBat which contains information for reading the sensor. The Temperature Sensor and ultrasonic fields are important for these readings.</param>
		/// <returns>Object containing the results of the sensor reading, along with other configurtion fields (ie. pipe height)</returns>
		private SensorResults ReadCombo3(Device device)
		{
			#region Variable Declaration
			// The cast throws if the device is not a TritonSurface, which Read prevents by type.
			TritonSurface description = (TritonSurface)device;
			ComboSensor whichSensor = ComboSensor.Ultrasonic;
			#endregion

            communicationStatus?.Invoke("Reading ultrasonic sensor");

			#region Setup Pairs
			// All four slots are filled with pair 0, mapped to transmitter 0 and receiver 0, so
			// every slot asks for the same pair and only the first value of each reading array is
			// used.
			short[] pairsToStore = new [] { (short)0, (short)0, (short)0, (short)0 };
			UltrasonicPair[] ultrasonicPairs = new UltrasonicPair[4];
			float[] ultrasonicElectronicOffsets = new float[] { 0, 0, 0, 0 };
			for(int i = 0; i < 4; ++i)
			{
				pairsToStore[i] = 0;
				ultrasonicPairs[i] = new UltrasonicPair(0, 0);
				// The same offset for pair 0 is stored in every slot, because every slot holds
				// pair 0.
				ultrasonicElectronicOffsets[i] = LifHelper.GetElectronicOffset(description, 0);

			}
			#endregion

			// The timestamp is taken before the device exchange, so it marks the start of the
			// reading. It is the local clock shifted by the configured number of hours; an offset
			// of -5 turns 12:00 into 07:00.
			DateTime timestamp = DateTime.Now.AddHours(timeZoneOffset);


			// The blanking is sent as a whole number, and surcharge detection is sent as 1 when
			// disabled and 0 otherwise.
			ComboUltrasonicReading reading = mComm.ReadComboUltrasonic(whichSensor,
																	   ultrasonicPairs,
																   description.TemperatureSensor,
																	   (int)description.UltrasonicDacGain,
																	   description.UltrasonicDisableSurchargeDetection == true ? 1 : 0,
																	   (int)description.UltrasonicMode,
																	   (int)description.UltrasonicBlanking,
																	   description.Channel);

			// Load the sensor results with this data
			return new ComboUltrasonicResults(timestamp,
									  device.InstallationNumber,
									  pairsToStore,
									  ultrasonicElectronicOffsets,
									  reading.Ranges[0],
									  reading.Qualities[0],
									  reading.MaximumSignal[0],
									  reading.DacGain[0],
									  pipeHeight,
									  description.PhysicalOffset,
									  reading.Temperature);

		}
		/// <summary>
		/// Reads an Ultrasonic sensor using the YAPP communication protocol.
		/// </summary>
		/// <param name="device">TritonSurface or TritonSmartBat which contains information for reading the sensor. The Temperature Sensor and ultrasonic fields are important for these readings.</param>
		/// <returns>Object containing the results of the sensor reading, along with other configurtion fields (ie. pipe height)</returns>
		private SensorResults ReadUltrasonic(Device device)
		{
			#region Variable Declaration
			// Same flow as ReadCombo3, but for TritonSmartBat devices.
			TritonSmartBat description = (TritonSmartBat)device;
			ComboSensor whichSensor = ComboSensor.Ultrasonic;
			#endregion

            communicationStatus?.Invoke("Reading ultrasonic sensor");


            #region Setup Pairs
            short[] pairsToStore = new [] { (short)0, (short)0, (short)0, (short)0 };
			float[] ultrasonicElectronicOffsets = new float[] { 0, 0, 0, 0 };
			UltrasonicPair[] ultrasonicPairs = new UltrasonicPair[4];
			for (int i = 0; i < 4; ++i)
			{
				pairsToStore[i] = 0;
				ultrasonicElectronicOffsets[i] = LifHelper.GetElectronicOffset(description, 0);
				ultrasonicPairs[i] = new UltrasonicPair(0, 0);
			}
			#endregion

			DateTime timestamp = DateTime.Now.AddHours(timeZoneOffset);


			ComboUltrasonicReading reading = mComm.ReadComboUltrasonic(whichSensor,
																		   ultrasonicPairs,
																	   description.TemperatureSensor,
																		   (int)description.UltrasonicDacGain,
																		   description.UltrasonicDisableSurchargeDetection == true ? 1 : 0,
																		   (int)description.UltrasonicMode,
																		   (int)description.UltrasonicBlanking,
																		   description.Channel);

			// Load the sensor results with this data
			return new ComboUltrasonicResults(timestamp,
									  device.InstallationNumber,
									  pairsToStore,
									  ultrasonicElectronicOffsets,
									  reading.Ranges[0],
									  reading.Qualities[0],
									  reading.MaximumSignal[0],
									  reading.DacGain[0],
									  pipeHeight,
									  description.PhysicalOffset,
									  reading.Temperature);

		}

		/// <summary>
		/// Turns a list of pair numbers into transmitter and receiver pairs. Throws on a null or
		/// empty list, and on any number GetUltrasonicPair rejects.
		/// </summary>
		private UltrasonicPair[] GetUltrasonicPairs(short[] pairs)
		{

			if (pairs == null)
				throw new ArgumentNullException("Pairs", "Pairs cannot be null");

			if (pairs.Length == 0)
				throw new ArgumentOutOfRangeException("Pairs", pairs.Length, "No selected pairs");

			UltrasonicPair[] ultrasonicPairs = new UltrasonicPair[pairs.Length];

			for (short i = 0; i < ultrasonicPairs.Length; ++i)
			{
				ultrasonicPairs[i] = GetUltrasonicPair(pairs[i]);
			}

			return ultrasonicPairs;
		}

		/// <summary>
		/// Pair number = transmitter × 4 + receiver + 1; for example, transmitter 2 and receiver 1
		/// give 10. A transmitter paired with itself is rejected, so 1, 6, 11 and 16 never occur.
		/// </summary>
		private short GetUltrasonicPairNumber(UltrasonicPair pair)
		{
			switch (pair.Transmit)
			{
				case 0:
					switch (pair.Receive)
					{
						case 1:
							return 2;
						case 2:
							return 3;
						case 3:
							return 4;
						default:
							throw new ArgumentOutOfRangeException("Pair receive", pair.Receive, "Invalid receive value");

					}
				case 1:
					switch (pair.Receive)
					{
						case 0:
							return 5;
						case 2:
							return 7;
						case 3:
							return 8;
						default:
							throw new ArgumentOutOfRangeException("Pair receive", pair.Receive, "Invalid receive value");
					}
				case 2:
					switch (pair.Receive)
					{
						case 0:
							return 9;
						case 1:
							return 10;
						case 3:
							return 12;
						default:
							throw new ArgumentOutOfRangeException("Pair receive", pair.Receive, "Invalid receive value");
					}
				case 3:
					switch (pair.Receive)
					{
						case 0:
							return 13;
						case 1:
							return 14;
						case 2:
							return 15;
						default:
							throw new ArgumentOutOfRangeException("Pair receive", pair.Receive, "Invalid receive value");
					}
				default:
					throw new ArgumentOutOfRangeException("Pair transmit", pair.Transmit, "Invalid transmit value");

			}
		}

		/// <summary>
		/// Inverse of GetUltrasonicPairNumber, except that 0 maps to (0, 0), a pair the forward
		/// mapping refuses. Any other number outside the twelve valid ones throws.
		/// </summary>
		private UltrasonicPair GetUltrasonicPair(short pairNum)
		{
			switch (pairNum)
			{
				case 0:
					return new UltrasonicPair(0, 0);
				case 2:
					return new UltrasonicPair(0, 1);
				case 3:
					return new UltrasonicPair(0, 2);
				case 4:
					return new UltrasonicPair(0, 3);
				case 5:
					return new UltrasonicPair(1, 0);
				case 7:
					return new UltrasonicPair(1, 2);
				case 8:
					return new UltrasonicPair(1, 3);
				case 9:
					return new UltrasonicPair(2, 0);
				case 10:
					return new UltrasonicPair(2, 1);
				case 12:
					return new UltrasonicPair(2, 3);
				case 13:
					return new UltrasonicPair(3, 0);
				case 14:
					return new UltrasonicPair(3, 1);
				case 15:
					return new UltrasonicPair(3, 2);
				default:
					throw new ArgumentOutOfRangeException("PairNum", pairNum, "Invalid ultrasonic pair number");
			}
		}

		/// <summary>
		/// Picks each requested pair's range from the 12-element device array, which is ordered by
		/// ascending pair number. Unknown pair numbers, including 0, leave that slot at 0 instead
		/// of throwing. readingRanges must hold at least 12 values.
		/// </summary>
		private float[] GetRanges(short[] pairs, float[] readingRanges)
		{
			float[] ranges = new float[pairs.Length];

			for (short i = 0; i < pairs.Length; ++i)
			{
				switch (pairs[i])
				{
					case 2:
						ranges[i] = readingRanges[0];
						break;
					case 3:
						ranges[i] = readingRanges[1];
						break;
					case 4:
						ranges[i] = readingRanges[2];
						break;
					case 5:
						ranges[i] = readingRanges[3];
						break;
					case 7:
						ranges[i] = readingRanges[4];
						break;
					case 8:
						ranges[i] = readingRanges[5];
						break;
					case 9:
						ranges[i] = readingRanges[6];
						break;
					case 10:
						ranges[i] = readingRanges[7];
						break;
					case 12:
						ranges[i] = readingRanges[8];
						break;
					case 13:
						ranges[i] = readingRanges[9];
						break;
					case 14:
						ranges[i] = readingRanges[10];
						break;
					case 15:
						ranges[i] = readingRanges[11];
						break;
					default:
						break;
				}
			}

			return ranges;
		}

		/// <summary>
		/// Same ordering rule as GetRanges, applied to the quality values.
		/// </summary>
		private float[] GetQualities(short[] pairs, float[] readingQualities)
		{
			float[] Qualities = new float[pairs.Length];

			for (short i = 0; i < pairs.Length; ++i)
			{
				switch (pairs[i])
				{
					case 2:
						Qualities[i] = readingQualities[0];
						break;
					case 3:
						Qualities[i] = readingQualities[1];
						break;
					case 4:
						Qualities[i] = readingQualities[2];
						break;
					case 5:
						Qualities[i] = readingQualities[3];
						break;
					case 7:
						Qualities[i] = readingQualities[4];
						break;
					case 8:
						Qualities[i] = readingQualities[5];
						break;
					case 9:
						Qualities[i] = readingQualities[6];
						break;
					case 10:
						Qualities[i] = readingQualities[7];
						break;
					case 12:
						Qualities[i] = readingQualities[8];
						break;
					case 13:
						Qualities[i] = readingQualities[9];
						break;
					case 14:
						Qualities[i] = readingQualities[10];
						break;
					case 15:
						Qualities[i] = readingQualities[11];
						break;
					default:
						break;
				}
			}

			return Qualities;
		}


		/// <summary>
		/// This method reads the average depth of the specified device using ultrasonics.
		/// </summary>
		/// <param name="device">An Device object that is used to take the reading.  This must have a Yapp supported sensor.</param>
		/// <returns>The average depth measured by the sensor</returns>
		public override float ReadValue(Device device)
		{
			// Stays 0 if no result was produced.
			float voltage = 0;

			// Read stores its result in mResults; exceptions from Read propagate, so the null
			// check only covers Read returning null.
			Read(device);
			if(mResults != null)
				voltage = ((UltrasonicResults)(ComboUltrasonicResults)mResults).AverageDepth;

			return voltage;
		}

		#endregion



	}   // end of class
}   // end of namespace
