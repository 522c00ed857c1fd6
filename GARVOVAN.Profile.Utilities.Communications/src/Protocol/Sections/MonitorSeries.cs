namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Sections
{
	/// <summary>
	/// The series a monitor reports when it connects (Triton 8000, the 9000 series of the RainAlert and Echo models).
	/// </summary>
	public enum MonitorSeries
	{
		TritonPlus = 8000,
		RainAlert = 9000
	}

	/// <summary>
	/// The model a monitor reports within its series; the configuration gives RainAlert III 0, Echo 1 and
	/// Triton+ 3.
	/// </summary>
	public enum MonitorModel
	{
		RainAlertIII = 0,
		Echo = 1,
		TritonPlus = 3,
		RainAlert,
		RainAlertII,
		Rogue,
		RainAlertPro
	}
}
