/*
 * Converts sampler alarm settings to and from a byte layout in which an AlarmTrigger block is
 * followed by 4-byte floats. The byte-array constructor parses the trigger at Offset and reads
 * five float fields at Offset+24 through Offset+40. GetAsByteArray writes the same fields back in
 * the same order into a 48-byte buffer. The mode, quantity type and bottle count are stored as
 * floats, so both sides convert them.
 */
using System;
namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	[Serializable]
	public class SamplerAlarmTrigger
	{
		private AlarmTrigger trigger = new AlarmTrigger();
		private SamplerMode mode = SamplerMode.Off;
		private QuantityType quantity_type = QuantityType.QContinuity;
		private float quantity_threshold = 0f;
		private float pulse_width = 0f;
		private int num_bottles = 1;
		public SamplerAlarmTrigger()
		{
		}
		/// <summary>
		/// Requires at least 44 bytes from Offset: the AlarmTrigger is parsed from the front and
		/// the sampler fields from fixed offsets 24 to 43.
		/// </summary>
		public SamplerAlarmTrigger(byte[] DataArray, int Offset)
		{
			if (DataArray == null) {
				throw new System.ArgumentNullException("DataArray", "Argument may not be null.");
			}
			if (DataArray.Length - Offset < 44) {
				throw new System.ArgumentException("Data array is too small.", "DataArray");
			}
			// A negative Offset makes Length - Offset larger, so it passes the length test above
			// and is rejected only here.
			if (Offset < 0) {
				throw new System.ArgumentException("Offset may not be less than 0.", "Offset");
			}
			try {
				trigger = new AlarmTrigger(DataArray, Offset);
				// A stored 2.0f becomes ulong 2 and then the enum member whose value is 2.
				mode = (SamplerMode)System.Enum.ToObject(typeof(SamplerMode), (ulong)System.BitConverter.ToSingle(DataArray, Offset + 24));
				quantity_type = (QuantityType)System.Enum.ToObject(typeof(QuantityType), (ulong)System.BitConverter.ToSingle(DataArray, Offset + 28));
				quantity_threshold = System.BitConverter.ToSingle(DataArray, Offset + 32);
				pulse_width = System.BitConverter.ToSingle(DataArray, Offset + 36);
				// The cast truncates, so a stored 2.7f gives 2 bottles.
				num_bottles = (int)System.BitConverter.ToSingle(DataArray, Offset + 40);
			} catch (System.Exception exception) {
				throw exception;
			}
		}
		public SamplerAlarmTrigger(AlarmTrigger Trigger, SamplerMode Mode, QuantityType Type, float Threshold, float PulseWidth, int NumBottles)
		{
			trigger = Trigger;
			mode = Mode;
			quantity_type = Type;
			quantity_threshold = Threshold;
			pulse_width = PulseWidth;
			num_bottles = NumBottles;
		}
		/// <summary>
		/// Each field is written right after the trigger bytes, so the mode lands at index 24,
		/// where the reading constructor looks for it, only when the trigger serializes to 24
		/// bytes.
		/// </summary>
		public byte[] GetAsByteArray()
		{
			int i = 0;
			byte[] buffer = new byte[48];
			byte[] triggerBuffer = trigger.GetAsByteArray();
			System.Array.Copy(triggerBuffer, 0, buffer, i, triggerBuffer.Length);
			i += triggerBuffer.Length;
			System.Array.Copy(System.BitConverter.GetBytes((float)(int)mode), 0, buffer, i, 4);
			i += 4;
			System.Array.Copy(System.BitConverter.GetBytes((float)(int)quantity_type), 0, buffer, i, 4);
			i += 4;
			System.Array.Copy(System.BitConverter.GetBytes(quantity_threshold), 0, buffer, i, 4);
			i += 4;
			System.Array.Copy(System.BitConverter.GetBytes(pulse_width), 0, buffer, i, 4);
			i += 4;
			// The count is written as a float, so 3 becomes 3.0f and reads back as 3.
			System.Array.Copy(System.BitConverter.GetBytes((float)num_bottles), 0, buffer, i, 4);
			i += 4;
			// The reading constructor needs only 44 bytes and never reads this final zeroed slot.
			System.Array.Copy(System.BitConverter.GetBytes(0f), 0, buffer, i, 4);
			return buffer;
		}
		public AlarmTrigger Trigger
		{
			get
			{
				return trigger;
			}
			set
			{
				trigger = value;
			}
		}
		public SamplerMode Mode
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
			}
		}
		public QuantityType Type
		{
			get
			{
				return quantity_type;
			}
			set
			{
				quantity_type = value;
			}
		}
		/// <summary>
		/// Any value is accepted here and written out as a float by GetAsByteArray.
		/// </summary>
		public int NumBottles
		{
			get
			{
				return num_bottles;
			}
			set
			{
				num_bottles = value;
			}
		}
		public float QuantityThreshold
		{
			get
			{
				return quantity_threshold;
			}
			set
			{
				quantity_threshold = value;
			}
		}
		public float PulseWidth
		{
			get
			{
				return pulse_width;
			}
			set
			{
				pulse_width = value;
			}
		}
	}
}
