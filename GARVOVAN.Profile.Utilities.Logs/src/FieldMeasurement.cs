/*
 * Records one field visit at a monitoring point, holding three kinds of data. The first is flow
 * depth readings with accuracies, an air DOF, a calculated DOF and a selector choosing between
 * them. The second is up to two velocity readings with their meter details. The third is quantity,
 * silt, pipe data, the serial number, initials and a grid of velocity profile readings. The date
 * is held as a string produced by Log.DateToString, and DateTimeValue converts it both ways
 * through Log. Three constructors fill the record from arguments or copy another record, and a
 * fourth leaves the defaults. UsedDOF, UsedDOFAccuracy and AvgVelocity are computed on each read
 * from the stored values. Equality compares the stored values one by one.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;
using System.IO.Ports;

namespace GARVOVAN.Profile.Utilities.Logs
{
	public class FieldMeasurement
	{
		private Int32 mMonitoringPoint;
		/// <summary>
		/// The string fields start empty rather than null, but constructors store whatever string
		/// they are given, including null.
		/// </summary>
		private String mSerialNumber = String.Empty;
		private String mInitials = String.Empty;
		/// <summary>
		/// The date is held only in string form; every DateTime conversion goes through
		/// Log.DateToString or Log.StringToDate.
		/// </summary>
		private String mDateTime = Log.DefaultDate;
		private Single mPipeHeight;
		private Single mPhysicalOffset;
		private Single mDOF;
		private Single mDOFAccuracy;
		private Single mAirDOF;
		private Single mAirDOFAccuracy;
		private Int32 mAirDOFType;
		/// <summary>
		/// Selector read by UsedDOF and UsedDOFAccuracy: 0 picks the measured DOF and any other
		/// value picks the alternative.
		/// </summary>
		private Int32 mDOFTypeToUse;
		private Single mCalculatedDOF;
		private Single mVelocity1;
		private String mVelocityMeter1 = String.Empty;
		private Int32 mVelocityMeterType1;
		private String mVelocityMeterFanNumber1 = String.Empty;
		private String mVelocityMeterBodyNumber1 = String.Empty;
		private Single mVelocity2;
		private String mVelocityMeter2 = String.Empty;
		private Int32 mVelocityMeterType2;
		private String mVelocityMeterFanNumber2 = String.Empty;
		private String mVelocityMeterBodyNumber2 = String.Empty;
		private Single mQuantity;
		private Single mSilt;
		private Single mSiltAccuracy;
		/// <summary>
		/// Multiplies Velocity1 in AvgVelocity.
		/// </summary>
		private Single mAverageToPeak;

		#region "Overload Methods"

		/// <summary>
		/// Sets every backing field from its arguments and converts the DateTime to the Log string
		/// form. The velocity profile properties and final depth and velocity are not among the
		/// arguments and stay 0. pipeHeight, physicalOffset, serialNumber, initials and
		/// averageToPeak come last in the argument list, not in field order.
		/// </summary>
		public FieldMeasurement(
			Int32 monitoringPoint,
			DateTime dateTime,
			Single DOF,
			Single DOFAccuracy,
			Single airDOF,
			Single airDOFAccuracy,
			Int32 airDOFType,
			Int32 DOFTypeToUse,
			Single calculatedDOF,
			Single velocity1,
			String velocityMeter1,
			Int32 velocityMeterType1,
			String velocityMeterFanNumber1,
			String velocityMeterBodyNumber1,
			Single velocity2,
			String velocityMeter2,
			Int32 velocityMeterType2,
			String velocityMeterFanNumber2,
			String velocityMeterBodyNumber2,
			Single quantity,
			Single silt,
			Single siltAccuracy,
			Single pipeHeight,
			Single physicalOffset,
			String serialNumber,
			String initials,
			Single averageToPeak
		)
		{
			this.mMonitoringPoint = monitoringPoint;
			this.mDateTime = Log.DateToString(dateTime);
			this.mDOF = DOF;
			this.mDOFAccuracy = DOFAccuracy;
			this.mAirDOF = airDOF;
			this.mAirDOFAccuracy = airDOFAccuracy;
			this.mAirDOFType = airDOFType;
			this.mDOFTypeToUse = DOFTypeToUse;
			this.mCalculatedDOF = calculatedDOF;
			this.mVelocity1 = velocity1;
			this.mVelocityMeter1 = velocityMeter1;
			this.mVelocityMeterType1 = velocityMeterType1;
			this.mVelocityMeterFanNumber1 = velocityMeterFanNumber1;
			this.mVelocityMeterBodyNumber1 = velocityMeterBodyNumber1;
			this.mVelocity2 = velocity2;
			this.mVelocityMeter2 = velocityMeter2;
			this.mVelocityMeterType2 = velocityMeterType2;
			this.mVelocityMeterFanNumber2 = velocityMeterFanNumber2;
			this.mVelocityMeterBodyNumber2 = velocityMeterBodyNumber2;
			this.mQuantity = quantity;
			this.mSilt = silt;
			this.mSiltAccuracy = siltAccuracy;
			this.mPipeHeight = pipeHeight;
			this.mSerialNumber = serialNumber;
			this.mInitials = initials;
			this.mAverageToPeak = averageToPeak;
			this.mPhysicalOffset = physicalOffset;
		}

		/// <summary>
		/// Takes one velocity, which goes to Velocity1. The second velocity and all meter details,
		/// quantity, silt and silt accuracy keep their defaults: 0 for numbers and empty for
		/// strings. The profile properties stay 0.
		/// </summary>
		public FieldMeasurement(
			Int32 monitoringPoint,
			DateTime dateTime,
			Single DOF,
			Single DOFAccuracy,
			Single airDOF,
			Single airDOFAccuracy,
			Int32 airDOFType,
			Int32 DOFTypeToUse,
			Single calculatedDOF,
			Single velocity,
			Single pipeHeight,
			Single physicalOffset,
			String serialNumber,
			String initials,
			Single averageToPeak
		)
		{
			this.mMonitoringPoint = monitoringPoint;
			this.mDateTime = Log.DateToString(dateTime);
			this.mDOF = DOF;
			this.mDOFAccuracy = DOFAccuracy;
			this.mAirDOF = airDOF;
			this.mAirDOFAccuracy = airDOFAccuracy;
			this.mAirDOFType = airDOFType;
			this.mDOFTypeToUse = DOFTypeToUse;
			this.mCalculatedDOF = calculatedDOF;
			this.mVelocity1 = velocity;
			this.mPipeHeight = pipeHeight;
			this.mSerialNumber = serialNumber;
			this.mInitials = initials;
			this.mAverageToPeak = averageToPeak;
			this.mPhysicalOffset = physicalOffset;
		}

		/// <summary>
		/// Copies every backing field and every profile property from measure. The date is copied
		/// as its stored string, so it is not converted through Log. A null measure throws
		/// NullReferenceException at the first read.
		/// </summary>
		public FieldMeasurement(FieldMeasurement measure)
		{
			this.mMonitoringPoint = measure.MonitoringPoint;
			this.mPipeHeight = measure.PipeHeight;
			this.mPhysicalOffset = measure.PhysicalOffset;
			this.mSerialNumber = measure.SerialNumber;
			this.mInitials = measure.Initials;
			this.mDateTime = measure.DateTime;
			this.mDOF = measure.DOF;
			this.mDOFAccuracy = measure.DOFAccuracy;
			this.mAirDOF = measure.AirDOF;
			this.mAirDOFAccuracy = measure.AirDOFAccuracy;
			this.mAirDOFType = measure.AirDOFType;
			this.mDOFTypeToUse = measure.DOFTypeToUse;
			this.mCalculatedDOF = measure.CalculatedDOF;
			this.mVelocity1 = measure.Velocity1;
			this.mVelocityMeter1 = measure.VelocityMeter1;
			this.mVelocityMeterType1 = measure.VelocityMeterType1;
			this.mVelocityMeterFanNumber1 = measure.VelocityMeterFanNumber1;
			this.mVelocityMeterBodyNumber1 = measure.VelocityMeterBodyNumber1;
			this.mVelocity2 = measure.Velocity2;
			this.mVelocityMeter2 = measure.VelocityMeter2;
			this.mVelocityMeterType2 = measure.VelocityMeterType2;
			this.mVelocityMeterFanNumber2 = measure.VelocityMeterFanNumber2;
			this.mVelocityMeterBodyNumber2 = measure.VelocityMeterBodyNumber2;
			this.mQuantity = measure.Quantity;
			this.mSilt = measure.Silt;
			this.mSiltAccuracy = measure.SiltAccuracy;
			this.mAverageToPeak = measure.AverageToPeak;
			this.VelocityL1 = measure.VelocityL1;
			this.VelocityL2 = measure.VelocityL2;
			this.VelocityL3 = measure.VelocityL3;
			this.VelocityC1 = measure.VelocityC1;
			this.VelocityC2 = measure.VelocityC2;
			this.VelocityC3 = measure.VelocityC3;
			this.VelocityR1 = measure.VelocityR1;
			this.VelocityR2 = measure.VelocityR2;
			this.VelocityR3 = measure.VelocityR3;
			this.VelocityProfile = measure.VelocityProfile;
			this.DepthFinal = measure.DepthFinal;
			this.VelocityFinal = measure.VelocityFinal;
		}

		/// <summary>
		/// Leaves every field at its declared default, which gives the parameterless construction
		/// that XmlSerializer requires.
		/// </summary>
		public FieldMeasurement()
		{
		}

		#endregion

		#region "Properties

		public Int32 MonitoringPoint
		{
			get { return this.mMonitoringPoint; }
			set { this.mMonitoringPoint = value; }
		}

		/// <summary>
		/// Raw string form of the date. This property shares its name with System.DateTime, which
		/// is why DateTimeValue spells out the full type name.
		/// </summary>
		public String DateTime
		{
			get { return this.mDateTime; }
			set { this.mDateTime = value; }
		}

		/// <summary>
		/// Parses the stored string on every read and reformats on every write. Marked XmlIgnore so
		/// only the string form is serialized.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public System.DateTime DateTimeValue
		{
			get { return Log.StringToDate(this.mDateTime); }
			set { this.mDateTime = Log.DateToString(value); }
		}

		public Single PipeHeight
		{
			get { return this.mPipeHeight; }
			set { this.mPipeHeight = value; }
		}

		public Single PhysicalOffset
		{
			get { return this.mPhysicalOffset; }
			set { this.mPhysicalOffset = value; }
		}

		public String SerialNumber
		{
			get { return this.mSerialNumber; }
			set { this.mSerialNumber = value; }
		}

		public String Initials
		{
			get { return this.mInitials; }
			set { this.mInitials = value; }
		}

		public Single DOF
		{
			get { return this.mDOF; }
			set { this.mDOF = value; }
		}

		public Single DOFAccuracy
		{
			get { return this.mDOFAccuracy; }
			set { this.mDOFAccuracy = value; }
		}

		/// <summary>
		/// Read-only and so not written by XmlSerializer. With DOFTypeToUse 0 it returns DOF; with
		/// 1 or any other value it returns CalculatedDOF.
		/// </summary>
		public Single UsedDOF
		{
			get
			{
				if (this.mDOFTypeToUse == 0)
				{
					return this.DOF;
				}
				return this.CalculatedDOF;
			}
		}

		/// <summary>
		/// With a nonzero selector this returns AirDOFAccuracy, not an accuracy tied to
		/// CalculatedDOF.
		/// </summary>
		public Single UsedDOFAccuracy
		{
			get
			{
				if (this.mDOFTypeToUse == 0)
				{
					return this.DOFAccuracy;
				}
				else
				{
					return this.AirDOFAccuracy;
				}
			}
		}

		public Single AirDOF
		{
			get { return this.mAirDOF; }
			set { this.mAirDOF = value; }
		}

		public Single AirDOFAccuracy
		{
			get { return this.mAirDOFAccuracy; }
			set { this.mAirDOFAccuracy = value; }
		}

		public Int32 AirDOFType
		{
			get { return this.mAirDOFType; }
			set { this.mAirDOFType = value; }
		}

		public Int32 DOFTypeToUse
		{
			get { return this.mDOFTypeToUse; }
			set { this.mDOFTypeToUse = value; }
		}

		public Single CalculatedDOF
		{
			get { return this.mCalculatedDOF; }
			set { this.mCalculatedDOF = value; }
		}

		/// <summary>
		/// Example: Velocity1 2.0 with AverageToPeak 0.9 gives 1.8. Velocity2 plays no part, and
		/// the result is 0 until AverageToPeak is set.
		/// </summary>
		public Single AvgVelocity
		{
			get
			{
				return this.Velocity1 * this.AverageToPeak;
			}
		}

		public Single Velocity1
		{
			get { return this.mVelocity1; }
			set { this.mVelocity1 = value; }
		}

		public String VelocityMeter1
		{
			get { return this.mVelocityMeter1; }
			set { this.mVelocityMeter1 = value; }
		}

		public Int32 VelocityMeterType1
		{
			get { return this.mVelocityMeterType1; }
			set { this.mVelocityMeterType1 = value; }
		}

		public String VelocityMeterFanNumber1
		{
			get { return this.mVelocityMeterFanNumber1; }
			set { this.mVelocityMeterFanNumber1 = value; }
		}

		public String VelocityMeterBodyNumber1
		{
			get { return this.mVelocityMeterBodyNumber1; }
			set { this.mVelocityMeterBodyNumber1 = value; }
		}

		public Single Velocity2
		{
			get { return this.mVelocity2; }
			set { this.mVelocity2 = value; }
		}

		public String VelocityMeter2
		{
			get { return this.mVelocityMeter2; }
			set { this.mVelocityMeter2 = value; }
		}

		public Int32 VelocityMeterType2
		{
			get { return this.mVelocityMeterType2; }
			set { this.mVelocityMeterType2 = value; }
		}

		public String VelocityMeterFanNumber2
		{
			get { return this.mVelocityMeterFanNumber2; }
			set { this.mVelocityMeterFanNumber2 = value; }
		}

		public String VelocityMeterBodyNumber2
		{
			get { return this.mVelocityMeterBodyNumber2; }
			set { this.mVelocityMeterBodyNumber2 = value; }
		}

		public Single Quantity
		{
			get { return this.mQuantity; }
			set { this.mQuantity = value; }
		}

		public Single Silt
		{
			get { return this.mSilt; }
			set { this.mSilt = value; }
		}

		public Single SiltAccuracy
		{
			get { return this.mSiltAccuracy; }
			set { this.mSiltAccuracy = value; }
		}

		public Single AverageToPeak
		{
			get { return this.mAverageToPeak; }
			set { this.mAverageToPeak = value; }
		}

		/// <summary>
		/// Velocity profile readings, left (L), centre (C) and right (R) at three heights, with
		/// their average, and the final depth and velocity of the visit.
		/// </summary>
		public Single VelocityL1 { get; set; }
		/// <summary>
		/// Like VelocityL1, these auto-properties default to 0. The argument constructors never set
		/// them; only the copy constructor and direct assignment do. All of them take part in
		/// Equals.
		/// </summary>
		public Single VelocityL2 { get; set; }
		public Single VelocityL3 { get; set; }
		public Single VelocityC1 { get; set; }
		public Single VelocityC2 { get; set; }
		public Single VelocityC3 { get; set; }
		public Single VelocityR1 { get; set; }
		public Single VelocityR2 { get; set; }
		public Single VelocityR3 { get; set; }
		public Single VelocityProfile { get; set; }
		public Single DepthFinal { get; set; }
		public Single VelocityFinal { get; set; }

		#endregion

		#region "Comparison"

		/// <summary>
		/// Determines if two FieldMeasurement objects are equals to each other
		/// </summary>
		/// <param name="m1">FieldMeasurement 1</param>
		/// <param name="m2">FieldMeasurement 2</param>
		/// <returns>True if the FieldMeasurements are equal</returns>
		public static Boolean operator ==(FieldMeasurement m1, FieldMeasurement m2)
		{
			try
			{
				// The casts to Object make these null tests use reference comparison instead of
				// calling this operator again.
				if ((Object)m1 == null || (Object)m2 == null)
				{
					if ((Object)m1 == null && (Object)m2 == null) return true;
					else return false;
				}

				// An instance of a derived type is never equal to a base instance, even with
				// identical values.
				if (m1.GetType() != m2.GetType()) return false;

				return m1.Equals(m2);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Determines if two FieldMeasurement objects are not equals to each other
		/// </summary>
		/// <param name="m1">FieldMeasurement 1</param>
		/// <param name="m2">FieldMeasurement 2</param>
		/// <returns>True if the FieldMeasurements are not equal</returns>
		public static Boolean operator !=(FieldMeasurement m1, FieldMeasurement m2)
		{
			// Defined as the negation of ==, so both operators agree on the null and type rules.
			return !(m1 == m2);
		}

		public override Int32 GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// A non-null object of another type makes the cast throw, which is caught and returns
		/// false; a null argument casts to null and is rejected below.
		/// </summary>
		public override Boolean Equals(Object obj)
		{
			FieldMeasurement fm = null;
			try
			{
				fm = (FieldMeasurement)obj;
			}
			catch
			{
				return false;
			}

			if ((Object)fm == null) return false;

			// Floats are compared exactly. The computed UsedDOF, UsedDOFAccuracy and AvgVelocity
			// are not compared, since they follow from the stored values checked here.
			if (this.AirDOF != fm.AirDOF) return false;
			if (this.AirDOFAccuracy != fm.AirDOFAccuracy) return false;
			if (this.AirDOFType != fm.AirDOFType) return false;
			if (this.AverageToPeak != fm.AverageToPeak) return false;
			if (this.CalculatedDOF != fm.CalculatedDOF) return false;
			if (this.DOF != fm.DOF) return false;
			if (this.DOFAccuracy != fm.DOFAccuracy) return false;
			if (this.DOFTypeToUse != fm.DOFTypeToUse) return false;
			// Strings compare by content here; null and empty count as different.
			if (this.Initials != fm.Initials) return false;
			if (this.MonitoringPoint != fm.MonitoringPoint) return false;
			if (this.PhysicalOffset != fm.PhysicalOffset) return false;
			if (this.PipeHeight != fm.PipeHeight) return false;
			if (this.Quantity != fm.Quantity) return false;
			if (this.SerialNumber != fm.SerialNumber) return false;
			if (this.Silt != fm.Silt) return false;
			if (this.SiltAccuracy != fm.SiltAccuracy) return false;
			if (this.Velocity1 != fm.Velocity1) return false;
			if (this.VelocityMeter1 != fm.VelocityMeter1) return false;
			if (this.VelocityMeterBodyNumber1 != fm.VelocityMeterBodyNumber1) return false;
			if (this.VelocityMeterFanNumber1 != fm.VelocityMeterFanNumber1) return false;
			if (this.VelocityMeterType1 != fm.VelocityMeterType1) return false;
			if (this.Velocity2 != fm.Velocity2) return false;
			if (this.VelocityMeter2 != fm.VelocityMeter2) return false;
			if (this.VelocityMeterBodyNumber2 != fm.VelocityMeterBodyNumber2) return false;
			if (this.VelocityMeterFanNumber2 != fm.VelocityMeterFanNumber2) return false;
			if (this.VelocityMeterType2 != fm.VelocityMeterType2) return false;
			// Dates are compared as their stored strings, so two strings for the same moment in
			// different formats would count as unequal.
			if (this.DateTime != fm.DateTime) return false;
			// The profile readings and final values are compared as well, even though only the
			// copy constructor fills them.
			if (this.VelocityL1 != fm.VelocityL1) return false;
			if (this.VelocityL2 != fm.VelocityL2) return false;
			if (this.VelocityL3 != fm.VelocityL3) return false;
			if (this.VelocityC1 != fm.VelocityC1) return false;
			if (this.VelocityC2 != fm.VelocityC2) return false;
			if (this.VelocityC3 != fm.VelocityC3) return false;
			if (this.VelocityR1 != fm.VelocityR1) return false;
			if (this.VelocityR2 != fm.VelocityR2) return false;
			if (this.VelocityR3 != fm.VelocityR3) return false;
			if (this.VelocityProfile != fm.VelocityProfile) return false;
			if (this.DepthFinal != fm.DepthFinal) return false;
			if (this.VelocityFinal != fm.VelocityFinal) return false;

			return true;
		}

		#endregion
	}
}
