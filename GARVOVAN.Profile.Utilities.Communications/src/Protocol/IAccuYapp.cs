/*
 * Declares the operations a caller can request from a device over this protocol: reading and
 * writing configuration blocks, reading live variables and waveforms, pulling logged data,
 * controlling power and the DTR line, and loading firmware. Most members take a leading bool named
 * getAttention, so each call decides separately whether that step comes first. The members with no
 * such flag are GetAttention, the board-number, power-down, DTR and Deactivate members, and
 * DownloadFirmware. Settings mostly come as Get/Set pairs that move the same parameter type in
 * both directions, so a block can be read, edited and written back.
 */
using System;
using System.Collections;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
    public interface IAccuYapp
	{
		/// <summary>
		/// Takes an attempt count, where the other members take only the getAttention flag.
		/// </summary>
		void GetAttention(int NumberOfAttempts);
		int GetBoardNumber();
		/// <summary>
		/// Returns an int, unlike the other Set members, which return void.
		/// </summary>
		int SetBoardNumber(int BoardNumber);
		DataLogParameters GetDataLogParameters(bool getAttention);
		void SetDataLogParameters(bool getAttention, DataLogParameters LogParams);
		void SetDataLogType(bool getAttention, DataLogType Type);
		void SetDataLogMode(bool getAttention, DataLogMode Mode);
		/// <summary>
		/// Both masks are raw uint bit sets rather than a flags enum, so any bit combination
		/// compiles.
		/// </summary>
		void SetCollectVariables(bool getAttention, uint LogVarMask, uint DiagVarMask);
		/// <summary>
		/// Returns the directory type from the Accusonic namespace, which GetDataLog and
		/// GetDataLogBlock take back as an argument; the directory is therefore in hand before
		/// those record reads are called.
		/// </summary>
		Accusonic.DataLogDirectory GetDataLogDirectory(bool getAttention);
		ArrayList GetDataLog(bool GetAttention, Accusonic.DataLogDirectory LogDir, int FirstRecord, int NumberOfRecords);
		ArrayList GetDataLogBlock(bool getAttention, Accusonic.DataLogDirectory LogDir, int FirstRecord);
		/// <summary>
		/// The four CollectData overloads differ in whether they take a monitor-point number and
		/// whether they take BlocksToCollect and BlockCollected callbacks. Each one reports its
		/// outcome through the ref CollectResult and also returns the collected list.
		/// </summary>
		ArrayList CollectData(bool getAttention, DateTime StartTime, DateTime EndTime, bool BinDatFormat, ref CollectResult Result);
		ArrayList CollectData(bool getAttention, int MonPtNumber, DateTime StartTime, DateTime EndTime, bool BinDatFormat, ref CollectResult Result);
		ArrayList CollectData(bool getAttention, DateTime StartTime, DateTime EndTime, bool BinDatFormat, 
			BlocksToCollectDelegate BlocksToCollect, BlockCollectedDelegate BlockCollected, ref CollectResult Result);
		ArrayList CollectData(bool getAttention, int MonPtNumber, DateTime StartTime, DateTime EndTime,
			bool BinDatFormat, BlocksToCollectDelegate BlocksToCollect, BlockCollectedDelegate BlockCollected, ref CollectResult Result);
		AllSystemParameters GetAllSystemParameters(bool getAttention);
		SystemParameters GetSystemParameters(bool getAttention);
		UltrasonicParameters GetUltrasonicParameters(bool getAttention);
		void SetUltrasonicParameters(bool getAttention, UltrasonicParameters ultParams);
		VelocityParameters GetVelocityParameters(bool getAttention);
		void SetVelocityParameters(bool getAttention, VelocityParameters velParams);
		PressureParameters GetPressureParameters(bool getAttention);
		void SetPressureParameters(bool getAttention, PressureParameters velParams);
		AnalogInputParameters GetAnalogInputParameters(bool getAttention);
		void SetAnalogInputParameters(bool getAttention, AnalogInputParameters AnalogInParams);
		AnalogOutputParameters GetAnalogOutputParameters(bool getAttention);
		void SetAnalogOutputParameters(bool getAttention, AnalogOutputParameters AnalogOutParams);
		RainParameters GetRainParameters(bool getAttention);
		void SetRainParameters(bool getAttention, RainParameters RainParams);
		VelocityVariables GetVelocityVariables(bool getAttention);
		UltrasonicVariables GetUltrasonicVariables(bool getAttention);
		/// <summary>
		/// UltrasonicPair and UltrasonicWaveformType are plain ints here, while GetVelocityWaveform
		/// takes the typed VelocityWaveformType.
		/// </summary>
		float[] GetUltrasonicWaveform(bool getAttention, int UltrasonicPair, int UltrasonicWaveformType);
		SensorVariables GetSensorVariables(bool getAttention);
		SpSpecialVariables GetSpSpecialVariables(bool getAttention);
		CommSpecialVariables GetCommSpecialVariables(bool getAttention);
		RainVariables GetRainVariables(bool getAttention);
		SystemVariables GetSystemVariables(bool getAttention);
		PipeCharacteristics GetPipeCharacteristics(bool getAttention);
		void SetPipeCharacteristics(bool getAttention, PipeCharacteristics PipeChar);
		/// <summary>
		/// Pipe tables are chosen by number and moved as float arrays; SetPipeTable takes the same
		/// TableNumber together with an array of the type that GetPipeTable returns.
		/// </summary>
		float[] GetPipeTable(bool getAttention, int TableNumber);
		void SetPipeTable(bool getAttention, int TableNumber, float[] Values);
		PipeCurveData GetPipeCurveData(bool getAttention);
		void SetPipeCurveData(bool getAttention, PipeCurveData PipeData);
		DateTime GetMonitorTime(bool getAttention);
		void SetMonitorTime(bool getAttention, DateTime Time);
		DateTime GetNextSampleTime(bool getAttention);
		TimeSpan GetTotalAwakeTime(bool getAttention);
		TimeSpan GetBatteryConnectTime(bool getAttention);
		int GetPowerCycleCount(bool getAttention);
		/// <summary>
		/// Neither PowerDown overload takes a getAttention flag; the second one names a board
		/// explicitly.
		/// </summary>
		void PowerDown();
		void PowerDown(int BoardNumber);
		/// <summary>
		/// The DTR members report a bool result, and ToggleDtr takes a delay whose unit the
		/// signature does not state.
		/// </summary>
		bool ToggleDtr (int delay);
		bool DeassertDtr();
		bool AssertDtr();
		void Deactivate();
		void ClearSystemCounters(bool getAttention);
		float[] GetVelocityWaveform(bool getAttention, VelocityWaveformType Type);
		/// <summary>
		/// Loads two images in one call, each with its own source path and its own pair of
		/// block-count and block-done callbacks, so the two downloads report progress separately.
		/// </summary>
		void DownloadFirmware(string CommSourceFile, BlocksToDownloadDelegate OnCommBlocks, BlockDownloadedDelegate OnCommBlockDownloaded,
			string DspSourceFile, BlocksToDownloadDelegate OnDspBlocks, BlockDownloadedDelegate OnDspBlockDownloaded);
		ENSParameters GetENSParameters(bool getAttention);
		void SetENSParameters(bool getAttention, ENSParameters EnsParams);
		ENSCommParameters GetENSCommParameters(bool getAttention);
		void SetENSCommParameters(bool getAttention, ENSCommParameters Data);
		SiteParameters GetSiteParameters(bool getAttention);
		void SetSiteParameters(bool getAttention, SiteParameters SiteParams);
		DeviceConfiguration GetDeviceConfig(bool getAttention);
		void SetDeviceConfig(bool getAttention, DeviceConfiguration DeviceConfig);
		UnitParameters GetUnitParameters(bool getAttention);
		CommUnitParameters GetCommUnitParameters(bool getAttention);
		RadioTimerParameters GetRadioTimerParameters(bool getAttention);
		void SetRadioTimerParameters(bool getAttention, RadioTimerParameters RadioTimerParams);
		CommSystemParameters GetAllSystemParametersComm(bool getAttention);
		void SetAllSystemParametersComm(bool getAttention, CommSystemParameters Params);
		void InitializeENSVariables(bool getAttention);
		void InitializeENSMessageTable(bool getAttention);
		void InitializeRainVariables(bool getAttention);
		/// <summary>
		/// Returns a typed LogRecord array, while GetDataLog and GetDataLogBlock return ArrayLists
		/// whose elements must be cast.
		/// </summary>
		LogRecord[] GetLogRecords(bool GetAttention, int FirstRecordIndex, int NumberOfRecords);
		PipeCurveParameters GetPipeCurveParameters(bool getAttention);
		void SetPipeCurveParameters(bool getAttention, PipeCurveParameters Params);
		FlowLossParameters GetFlowLossParameters(bool getAttention);
		void SetFlowLossParameters(bool getAttention, FlowLossParameters Params);
		FlowLossTable GetWeekdayFlowLossTable(bool getAttention);
		/// <summary>
		/// Flow-loss tables are read back as a FlowLossTable but written as a bare float array, so
		/// a round trip has to take the values out of the table object first.
		/// </summary>
		void SetWeekdayFlowLossTable(bool getAttention, float[] RecordedFlowSegs);
		FlowLossTable GetWeekendHolidayFlowLossTable(bool getAttention);
		void SetWeekendHolidayFlowLossTable(bool getAttention, float[] RecordedFlowSegs);
		ArrayList GetHolidays(bool getAttention);
		void SetHolidays(bool getAttention, ArrayList Holidays);
		ArrayList GetENSMessageTable(bool getAttention);
		/// <summary>
		/// Returns an ArrayList rather than bytes, so the element type is set by the
		/// implementation.
		/// </summary>
		ArrayList GetMemory(bool getAttention, int StartAddress, int Length);
		void SetCryout(bool getAttention, string ConnectString);
		/// <summary>
		/// This overload adds Retries and Interval to the connect string that the shorter overload
		/// takes alone.
		/// </summary>
		void SetCryout(bool getAttention, string ConnectString, int Retries, int Interval);
		string GetCryout(bool getAttention);
	}
}
