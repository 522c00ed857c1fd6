/*
 * Holds a meter's pipe characteristics: hydraulic and friction values, slope, silt, roughness,
 * type, manual points, a gain with its date, and a 30-entry VelK table. Defaults give a pipe
 * height of 36, a gain of 0.9 and 1.0 for every VelK entry. Only PipeHeight and VelK validate
 * their input.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
	/// <summary>
	/// Parameters to contain meter-local pipe characteristics.
	/// </summary>
	public class PipeCharacteristics
	{
		#region Private Data
		
		/// <summary>
		/// These fields are internal, so code in the same assembly can set them directly and skip
		/// the property checks.
		/// </summary>
		internal float pcHydroCoeff;
		internal float pcSilt;
		internal float pcRoughness;
		internal float pcSlope;
		internal float pcPipeType;
		internal float pcManualPoints;
		internal float pcFrictionFactor;
		internal float  pcPipeHeight = 36;
		internal float  pcGain = (float)0.9;
		internal DateTime pcGainDate = new DateTime(2000,01,01);
		internal float[] pcVelkTable = new float[30];

		
		#endregion Private Data

		#region Constructors
		/// <summary>
		/// Sets each of the 30 VelK entries to 1.0 instead of the array's default 0.
		/// </summary>
		public PipeCharacteristics()
		{
			for(int table_entry = 0; table_entry < pcVelkTable.Length; table_entry++)
			{
				pcVelkTable[table_entry] = (float)1.0;
			}
		}
		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// Zero is allowed and a negative height throws. NaN also throws, because NaN &gt;= 0 is
		/// false.
		/// </summary>
		public float PipeHeight{get{return pcPipeHeight;} set{if(value >= 0){pcPipeHeight = value;} else{throw new ArgumentOutOfRangeException("Pipe Height", value, "Pipe height must be greater than or equal 0.");}}}
		public float Gain{get{return pcGain;} set{pcGain = value;}}
		public DateTime GainDate{get{return pcGainDate;} set{pcGainDate = value;}}
		public float HydraulicCoefficient{get{return pcHydroCoeff;} set{pcHydroCoeff = value;}}
		public float Silt{get{return pcSilt;} set{pcSilt = value;}}
		public float Roughness{get{return pcRoughness;} set{pcRoughness = value;}}
		public float Slope{get{return pcSlope;} set{pcSlope = value;}}
		public float Type{get{return pcPipeType;} set{pcPipeType = value;}}
		public float ManualPoints{get{return pcManualPoints;} set{pcManualPoints = value;}}
		public float FrictionFactor{get{return pcFrictionFactor;} set{pcFrictionFactor = value;}}
		/// <summary>
		/// Requires exactly 30 elements, so a 29- or 31-entry array throws
		/// ArgumentOutOfRangeException, and a null array fails at GetLength.
		/// </summary>
		public float[] VelK{get{return pcVelkTable;} set{if(value.GetLength(0) == 30){pcVelkTable = value;} else{throw new ArgumentOutOfRangeException("VelK Table", value.GetLength(0), "VelK table must be 30 elements in length.");}}}

		#endregion Public Properties
	}
}
