using System;
using System.IO;
using System.Collections;

using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	/// <summary>
	/// Selects which group of device settings a request reads or writes.
	/// </summary>
	public enum ParameterType
	{
		System = 0,
		Section,
		Path,
		Clock,
		AnalogOutput,
		LevelInput,
		SiteName,
		SoftwareVersion,
		Relay,
		DataLog,
		DataLogDirectory,
		Variables,
		Measure
	}

	public enum RelayFunction
	{
		Off = 0,
		SectionQMx1,
		SectionLMx1,
		PathSub,
		SectionFail,
		SectionVol,
		SumQMx1,
		SumVol
	}

	public enum eUnits
	{
		English = 0,
		Metric
	}

	public delegate void Collect7510BlockDelegate(int currentBlock);
	public delegate void Collect7510RecordDelegate(int currentRecord);

	/// <summary>
	/// Status codes returned by the device; NoError is 0 and every other value is a failure.
	/// </summary>
	public enum AccusonicCode
	{
		NoError = 0x00,
		AttentionError = 0x01,
		ChecksumError = 0x02,
		ReadError = 0x03,
		WriteError = 0x04,
		EchoError = 0x05
		
	}
	/// <summary>
	/// A bit mask: sections use bits 0 to 3 and paths use bits 4 to 13, so SectionOne | PathTwo is
	/// 0x21.
	/// </summary>
	public enum AccusonicSectionPath : uint /*flags*/
	{
		SectionOne		= 0x00000001, 	/* include data for Section 1 */
		SectionTwo		= 0x00000002,	/* include data for Section 2 */
		SectionThree	= 0x00000004, 	/* include data for Section 3 */
		SectionFour		= 0x00000008, 	/* include data for Section 4 */
		PathOne			= 0x00000010,	 	/* include data for Path 1 */
		PathTwo			= 0x00000020,	 	/* include data for Path 2 */
		PathThree		= 0x00000040, 		/* include data for Path 3 */
		PathFour		= 0x00000080,	 	/* include data for Path 4 */
		PathFive		= 0x00000100,	 	/* include data for Path 5 */
		PathSix			= 0x00000200, 		/* include data for Path 6 */
		PathSeven		= 0x00000400,	 	/* include data for Path 7 */
		PathEight		= 0x00000800,	 	/* include data for Path 8 */
		PathNine		= 0x00001000,	 	/* include data for Path 9 *//* unused */
		PathTen			= 0x00002000,	 	/* include data for Path 10*//* unused */
	}
	
	/// <summary>
	/// Bits 0 to 15 are single flags, but PathError, SectionError and LevelError are LevelBits plus
	/// a low bit, so they overlap Flow, Level and Volume when masked.
	/// </summary>
	public enum AccusonicVariable : uint/* flags*/
	{
		Flow			= 0x00000001,		/* include data for Flow	     */
		Level			= 0x00000002,		/* include data for Level Input  */
		Volume			= 0x00000004,		/* include data for Volume	     */
		Temperature		= 0x00000008,		/* include data for Temperature  */
		TotalFlow		= 0x00000010,		/* include data for Total Flow	 */
		TotalVolume		= 0x00000020,		/* include data for Total Volume */
		Velocity		= 0x00000040,		/* include data for Velocity	 */
		VelocityOfSound	= 0x00000080,		/* include data for Vel. of Sound*/
		GainDb			= 0x00000100,		/* include data for Gain (db)	 */
		GainPercent		= 0x00000200,		/* include data for Gain (%)	 */
		SignalNoise		= 0x00000400,		/* include data for Signal Noise */
		Envelope		= 0x00000800,		/* include data for Envelope     */
		Travel			= 0x00001000,		/* include data for Travel		 */
		DeltaTime		= 0x00002000,		/* include data for 1/2delta Time*/
		RawLevel		= 0x00004000,		/* include data for Raw Level    */
		LevelBits		= 0x00008000,		/* include data for Level Bits	 */
		/// <summary>
		/// Since 0x8001 is 0x8000 | 0x0001, a test with HasFlag(Flow) is also true for this value.
		/// </summary>
		PathError		= 0x00008001, 		/* include data for Path Error	 */
		SectionError	= 0x00008002,		/* include data for Section Error*/
		LevelError		= 0x00008003		/* include data for Level Error	 */
	}

/// <summary>
/// Contract for the 7510 meter; unlike IAccuYapp, attention is requested by an explicit
/// GetAttention call.
/// </summary>
public interface IAccu7510 
	{
		void GetAttention();
		SystemParameters GetSystemParameters();
		SectionParameters GetSectionParameters();
		PathParameters GetPathParameters();
		LevelInputParameters GetLevelInputParameters();
		string GetSiteName();
		SoftwareVersion GetSoftwareVersion();
		DataLogDirectory GetDataLogDirectory();
		DataLogParameters GetDataLogParameters();
		void SetDataLogParameters(DataLogParameters DataLogParams);
		AnalogOutputParameters GetAnalogOutputParameters();
		AccusonicDateTime GetDateAndTime();
		void SetDateAndTime(AccusonicDateTime AccDateTime);
		void Measure();
		Variables GetVariables();
		/// <summary>
		/// Result is passed by ref so a partial collection can still report its outcome; the
		/// delegates report each block and record.
		/// </summary>
		ArrayList GetLogRecords(DateTime Start, DateTime End, Collect7510BlockDelegate CollectBlock, Collect7510RecordDelegate CollectRecord, ref CollectResult Result);
		ArrayList ReadLogRecords(int BlockIndex, int FirstRecordNumber, int NumberOfRecords, Collect7510BlockDelegate CollectBlock, Collect7510RecordDelegate CollectRecord);
		byte[] GetLastDataLogRecord();
		/// <summary>
		/// GarvovanUnits selects whether values are converted to the suite's own units as they are
		/// collected.
		/// </summary>
		ArrayList CollectData(DateTime Start, DateTime End, bool GarvovanUnits, Collect7510BlockDelegate CollectBlock, Collect7510RecordDelegate CollectRecord, ref CollectResult collectRes);
		/// <summary>
		/// LogParams should be those in force when the records were logged, because they are
		/// written with the records into the file.
		/// </summary>
		void CreateBinFile(ArrayList LogRecords, DataLogParameters LogParams, string BinFilePath, string LogicalsDatPath);
	}
}
