/*
 * Decodes a snapshot of 30 float values from a byte buffer, laid out back to back as 4-byte floats
 * from Offset through Offset + 119. Each property returns one stored value with no further logic,
 * and none has a setter, so an instance stays as it was decoded. Unlike VelocityParameters, there
 * is no parameterless constructor and no method that writes the values back to bytes.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// Being marked serializable, the private fields themselves make up the serialized state.
	/// </summary>
	[Serializable()]
	public class VelocityVariables
	{
		#region Members
		/// <summary>
		/// The only constructor overwrites every one of these zero initializers.
		/// </summary>
		float velValue = 0f;
		float velPeakVelocityBin = 0f;
		float adcGain = (float)0f;
		float adcPct = 0f;
		float adcGainVolts = 0f;
		float adcGainBits = 0f;
		float adcSignalMax = 0f;
		float fftMaxEnergy = 0f;
		float startFastestEnergySignal = 0f;
		float startFastestEnergyBin = 0f;
		float startPosNoise = 0f;
		float startNegNoise = 0f;
		float posEnergy = 0f;
		float negEnergy = 0f;
		float direction = 0f;
		float noiseFloor = 0f;
		float carrierSignal = 0f;
		float totalFfts = 0f;
		float threshold = 0f;
		float dataSampFreq = 0f;
		float spectrumRes = 0f;
		float freqShiftPerFps = 0f;
		float transmitFreq = 0f;
		float adcSampFreq = 0f;
		float sampCount = 0f;
		float waveletDuration = 0f;
		float totalWavelets = 0f;
		float overSample = 0f;
		float carrierFilterIndex = 0f;
		float carrierFilterFc = 0f;
		#endregion
		
		#region Constructor
		/// <summary>
		/// Data must hold at least Offset + 120 bytes. BitConverter throws on a null buffer or a
		/// shorter one, so the constructor fails rather than returning a partly decoded instance.
		/// Bytes are read in the platform's byte order.
		/// </summary>
		public VelocityVariables( Byte[] Data, int Offset )
		{
			// Offsets rise by 4 in the order the fields are declared, so field n, counting from 0,
			// sits at Offset + 4n. For example, direction is field 14 and is read from +56.
			velValue = BitConverter.ToSingle( Data, Offset );
			velPeakVelocityBin = BitConverter.ToSingle( Data, Offset + 4 );
			adcGain = BitConverter.ToSingle( Data, Offset + 8 );
			adcPct = BitConverter.ToSingle( Data, Offset + 12 );
			adcGainVolts = BitConverter.ToSingle( Data, Offset + 16 );
			adcGainBits = BitConverter.ToSingle( Data, Offset + 20 );
			adcSignalMax = BitConverter.ToSingle( Data, Offset + 24 );
			fftMaxEnergy = BitConverter.ToSingle( Data, Offset + 28 );
			startFastestEnergySignal = BitConverter.ToSingle( Data, Offset + 32 );
			startFastestEnergyBin = BitConverter.ToSingle( Data, Offset + 36 );
			startPosNoise = BitConverter.ToSingle( Data, Offset + 40 );
			startNegNoise = BitConverter.ToSingle( Data, Offset + 44 );
			posEnergy = BitConverter.ToSingle( Data, Offset + 48 );
			negEnergy = BitConverter.ToSingle( Data, Offset + 52 );
			// Kept as a raw float, whereas VelocityParameters converts its direction value to the
			// VelocityDirection enum.
			direction = BitConverter.ToSingle( Data, Offset + 56 );
			noiseFloor = BitConverter.ToSingle( Data, Offset + 60 );
			carrierSignal = BitConverter.ToSingle( Data, Offset + 64 );
			totalFfts = BitConverter.ToSingle( Data, Offset + 68 );
			threshold = BitConverter.ToSingle( Data, Offset + 72 );
			dataSampFreq = BitConverter.ToSingle( Data, Offset + 76 );
			spectrumRes = BitConverter.ToSingle( Data, Offset + 80 );
			freqShiftPerFps = BitConverter.ToSingle( Data, Offset + 84 );
			transmitFreq = BitConverter.ToSingle( Data, Offset + 88 );
			adcSampFreq = BitConverter.ToSingle( Data, Offset + 92 );
			sampCount = BitConverter.ToSingle( Data, Offset + 96 );
			waveletDuration = BitConverter.ToSingle( Data, Offset + 100 );
			totalWavelets = BitConverter.ToSingle( Data, Offset + 104 );
			overSample = BitConverter.ToSingle( Data, Offset + 108 );
			carrierFilterIndex = BitConverter.ToSingle( Data, Offset + 112 );
			// The last field is at +116. Inserting a read anywhere shifts every later offset, and
			// the properties below would then return the wrong slots.
			carrierFilterFc = BitConverter.ToSingle( Data, Offset + 116 );
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Each getter returns the value decoded at its offset; for example, Velocity is the float
		/// found at Offset + 0.
		/// </summary>
		public float Velocity
		{
			get { return velValue; }
		}
		
		public float PeakVelocityBin
		{
			get { return velPeakVelocityBin; }
		}
		
		public float ADCSignalGain
		{
			get { return adcGain; }
		}
		
		public float ADCSignalPct
		{
			get { return adcPct; }
		}
		
		public float ADCSignalGainVolts
		{
			get { return adcGainVolts; }
		}
		
		public float ADCSignalGainBits
		{
			get { return adcGainBits; }
		}
		
		public float ADCSignalMax
		{
			get { return adcSignalMax; }
		}
		
		public float FftMaxEnergy
		{
			get { return fftMaxEnergy; }
		}
		
		public float StartFastestEnergySignal
		{
			get { return startFastestEnergySignal; }
		}
		
		public float StartFastestEnergyBin
		{
			get { return startFastestEnergyBin; }
		}
		
		public float StartPosNoise
		{
			get { return startPosNoise; }
		}
		
		public float StartNegNoise
		{
			get { return startNegNoise; }
		}
		
		public float PositiveEnergy
		{
			get { return posEnergy; }
		}
		
		public float NegativeEnergy
		{
			get { return negEnergy; }
		}
		
		/// <summary>
		/// Returns the same raw float read from +56, with no conversion to an enum.
		/// </summary>
		public float Direction
		{
			get { return direction; }
		}
		
		public float NoiseFloor
		{
			get { return noiseFloor; }
		}
		
		public float CarrierSignal
		{
			get { return carrierSignal; }
		}
		
		public float TotalFfts
		{
			get { return totalFfts; }
		}
		
		public float Threshold
		{
			get { return threshold; }
		}
		
		public float DataSamplingFrequency
		{
			get { return dataSampFreq; }
		}
		
		public float SpectrumResolution
		{
			get { return spectrumRes; }
		}
		
		public float FreqShiftPerFps
		{
			get { return freqShiftPerFps; }
		}
		
		public float TransmitFrequency
		{
			get { return transmitFreq; }
		}
		
		public float ADCSamplingFrequency
		{
			get { return adcSampFreq; }
		}
		
		public float SamplingCount
		{
			get { return sampCount; }
		}
		
		public float WaveletDuration
		{
			get { return waveletDuration; }
		}
		
		public float TotalWavelets
		{
			get { return totalWavelets; }
		}
		
		public float OverSample
		{
			get { return overSample; }
		}
		
		public float CarrierFilterIndex
		{
			get { return carrierFilterIndex; }
		}
		
		/// <summary>
		/// Returns the final value in the block, read from Offset + 116.
		/// </summary>
		public float CarrierFilterFc
		{
			get { return carrierFilterFc; }
		}
		#endregion
	}
}
