namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// Sampler modes, in the order of the strMLI5kSamplerMode list: Off, triggered by an entity's
	/// on and off thresholds (Time), or flow proportional (Flow).
	/// </summary>
	public enum SamplerModes
	{
		Off = 0,
		Time = 1,
		Flow = 2
	}
}
