/*
 * Holds the configuration and measured values for one Accusonic path as plain float fields behind
 * properties. The nine configuration values (length through maximum bad measures) can be set
 * through properties or the nine-argument constructor. The remaining values can only be filled by
 * the byte-array constructor, which reads every field from a fixed layout in a raw buffer. No
 * method checks or derives values; each property simply returns its backing field.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	public class Path
	{
		/// <summary>
		/// Each field backs one property and is internal, so code in the same assembly can assign
		/// it directly, including the fields whose properties have no setter.
		/// </summary>
		internal float		pathLength = 0;
		internal float		pathAngle = 0;
		internal float		pathWeight = 0;
		internal float		pathElevation = 0;
		internal float		pathSignalDelay = 0;
		internal float		pathTransducerFrequency = 0;
		internal float		pathMaximumVelocityChange = 0;
		internal float		pathMaximumPathVelocity = 0;
		/// <summary>
		/// Starts at 10 rather than 0, so a Path built with the parameterless constructor already
		/// has this limit; both other constructors overwrite it.
		/// </summary>
		internal float		pathMaximumBadMeasures = 10;
		internal float		pathCycleTime = 0;
		internal float		pathSamplesPerCycle = 0;
		internal float		pathLen = 0;
		internal float		pathWidth = 0;
		internal float		pathTravelTime = 0;
		internal float		pathStartSearchTime = 0;
		internal float		pathFGainPc = 0;
		internal float		pathRGainPc = 0;
		internal float		pathGdb = 0;
		internal float		pathGv = 0;
		internal float		pathGpc = 0;
		internal float		pathNoiseFloorValue = 0;
		internal float		pathTEnvF = 0;
		internal float		pathTEnvR = 0;
		internal float		pathTFor = 0;
		internal float		pathTRev = 0;
		internal float		pathDelT = 0;
		internal float		pathFilDelt = 0;
		internal float		pathVelocity = 0;
		internal float		pathPathSubRatio = 0;
		/// <summary>
		/// Always four bytes long; the byte-array constructor copies into this existing array
		/// instead of replacing it.
		/// </summary>
		internal byte[]		pathTxCmpAddr = new byte[4];
		internal float		pathVSnd = 0;
		internal float		pathProcLen = 0;
		internal float		pathInstVel = 0;

		public Path()
		{
		}

		/// <summary>
		/// Sets only the nine settable values; every other field keeps its initial value of zero.
		/// </summary>
		public Path(float Length, float Angle, float Weight, float Elevation, float SignalDelay,
			float TransducerFrequency, float MaxVelocityChange, float MaxPathVelocity, float MaxBadMeasures)
		{
			this.pathLength = Length;
			this.pathAngle = Angle;
			this.pathWeight = Weight;
			this.pathElevation = Elevation;
			this.pathSignalDelay = SignalDelay;
			this.pathTransducerFrequency = TransducerFrequency;
			this.pathMaximumVelocityChange = MaxVelocityChange;
			this.pathMaximumPathVelocity = MaxPathVelocity;
			this.pathMaximumBadMeasures = MaxBadMeasures;
		}

		/// <summary>
		/// Reads each float at Offset plus a multiple of 40, so consecutive fields of this path are
		/// 40 bytes apart. For example, with Offset 8, pathAngle comes from bytes 48 to 51.
		/// BitConverter.ToSingle uses the machine's byte order. Data must hold at least Offset +
		/// 1444 bytes, or a read throws.
		/// </summary>
		public Path(byte[] Data, int Offset)
		{
			this.pathLength = BitConverter.ToSingle(Data, Offset);
			this.pathAngle = BitConverter.ToSingle(Data, Offset + 40);
			this.pathWeight = BitConverter.ToSingle(Data, Offset + 80);
			this.pathElevation = BitConverter.ToSingle(Data, Offset + 120);
			this.pathSignalDelay = BitConverter.ToSingle(Data, Offset + 160);
			this.pathTransducerFrequency = BitConverter.ToSingle(Data, Offset + 200);
			this.pathMaximumVelocityChange = BitConverter.ToSingle(Data, Offset + 240);
			this.pathMaximumPathVelocity = BitConverter.ToSingle(Data, Offset + 280);
			this.pathMaximumBadMeasures = BitConverter.ToSingle(Data, Offset + 320);
			this.pathCycleTime = BitConverter.ToSingle(Data, Offset + 360);
			this.pathSamplesPerCycle = BitConverter.ToSingle(Data, Offset + 400);
			this.pathLen = BitConverter.ToSingle(Data, Offset + 440);
			this.pathWidth = BitConverter.ToSingle(Data, Offset + 480);
			this.pathTravelTime = BitConverter.ToSingle(Data, Offset + 520);
			this.pathStartSearchTime = BitConverter.ToSingle(Data, Offset + 560);
			this.pathFGainPc = BitConverter.ToSingle(Data, Offset + 600);
			this.pathRGainPc = BitConverter.ToSingle(Data, Offset + 640);
			this.pathGdb = BitConverter.ToSingle(Data, Offset + 680);
			this.pathGv = BitConverter.ToSingle(Data, Offset + 720);
			this.pathGpc = BitConverter.ToSingle(Data, Offset + 760);
			this.pathNoiseFloorValue = BitConverter.ToSingle(Data, Offset + 800);
			this.pathTEnvF = BitConverter.ToSingle(Data, Offset + 840);
			this.pathTEnvR = BitConverter.ToSingle(Data, Offset + 880);
			this.pathTFor = BitConverter.ToSingle(Data, Offset + 920);
			this.pathTRev = BitConverter.ToSingle(Data, Offset + 960);
			this.pathDelT = BitConverter.ToSingle(Data, Offset + 1000);
			this.pathFilDelt = BitConverter.ToSingle(Data, Offset + 1040);
			this.pathVelocity = BitConverter.ToSingle(Data, Offset + 1080);
			this.pathPathSubRatio = BitConverter.ToSingle(Data, Offset + 1120);
			// Copies the four raw bytes at Offset + 1160 as they are, instead of converting them
			// to a float.
			Array.Copy(Data, Offset + 1160, this.pathTxCmpAddr, 0, 4);
			this.pathVSnd = BitConverter.ToSingle(Data, Offset + 1200);
			this.pathProcLen = BitConverter.ToSingle(Data, Offset + 1240);
			// The read position jumps from Offset + 1240 to Offset + 1440, so the bytes in between
			// are not read into any field.
			this.pathInstVel = BitConverter.ToSingle(Data, Offset + 1440);
		}

		public float Length
		{
			get { return this.pathLength; }
			set { this.pathLength = value; }
		}

		public float Angle
		{
			get { return this.pathAngle; }
			set { this.pathAngle = value; }
		}

		public float Weight
		{
			get { return this.pathWeight; }
			set { this.pathWeight = value; }
		}

		public float Elevation
		{
			get { return this.pathElevation; }
			set { this.pathElevation = value; }
		}

		public float SignalDelay
		{
			get { return this.pathSignalDelay; }
			set { this.pathSignalDelay = value; }
		}

		public float TransducerFrequency
		{
			get { return this.pathTransducerFrequency; }
			set { this.pathTransducerFrequency = value; }
		}

		public float MaximumVelocityChange
		{
			get { return this.pathMaximumVelocityChange; }
			set { this.pathMaximumVelocityChange = value; }
		}

		public float MaximumPathVelocity
		{
			get { return this.pathMaximumPathVelocity; }
			set { this.pathMaximumPathVelocity = value; }
		}

		public float MaximumBadMeasures
		{
			get { return this.pathMaximumBadMeasures; }
			set { this.pathMaximumBadMeasures = value; }
		}

		/// <summary>
		/// From here on the properties are read-only; their values come from the byte-array
		/// constructor or from direct writes to the internal fields.
		/// </summary>
		public float CycleTime
		{
			get { return this.pathCycleTime; }
		}

		public float SamplesPerCycle
		{
			get { return this.pathSamplesPerCycle; }
		}

		public float PathLength
		{
			get { return this.pathLen; }
		}

		public float PathWidth
		{
			get { return this.pathWidth; }
		}

		public float TravelTime
		{
			get { return this.pathTravelTime; }
		}

		public float StartSearchTime
		{
			get { return this.pathStartSearchTime; }
		}

		public float ForwardGainPercentage
		{
			get { return this.pathFGainPc; }
		}

		public float ReverseGainPercentage
		{
			get { return this.pathRGainPc; }
		}

		public float GainDecibels
		{
			get { return this.pathGdb; }
		}

		public float GainVolts
		{
			get { return this.pathGv; }
		}

		public float GainPercent
		{
			get { return this.pathGpc; }
		}

		public float NoiseFloor
		{
			get { return this.pathNoiseFloorValue; }
		}

		public float EnvelopeTimeForward
		{
			get { return this.pathTEnvF; }
		}

		public float EnvelopeTimeReverse
		{
			get { return this.pathTEnvR; }
		}

		public float TimeForward
		{
			get { return this.pathTFor; }
		}

		public float TimeReverse
		{
			get { return this.pathTRev; }
		}

		public float DeltaTime
		{
			get { return this.pathDelT; }
		}

		public float FilterDelta
		{
			get { return this.pathFilDelt; }
		}

		public float Velocity
		{
			get { return this.pathVelocity; }
		}

		public float PathSubRatio
		{
			get { return this.pathPathSubRatio; }
		}

		/// <summary>
		/// Returns the internal array itself, not a copy, so any change a caller makes to it
		/// changes this Path.
		/// </summary>
		public byte[] TxCmpAddress
		{
			get	{ return this.pathTxCmpAddr; }
		}

		public float VelocityOfSound
		{
			get { return this.pathVSnd; }
		}

		public float ProcessedLength
		{
			get { return this.pathProcLen; }
		}

		public float InstantVelocity
		{
			get { return this.pathInstVel; }
		}

	}
}
