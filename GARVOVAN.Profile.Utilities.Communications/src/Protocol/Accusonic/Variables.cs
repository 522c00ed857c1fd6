/*
 * Decodes a flow monitor's binary variable block into per-section and per-path floats with
 * BitConverter, which reads values in the platform's byte order. Variables is the entry point: it
 * reads four 16-byte SectionVariables records from the start of the block, then totals and three
 * error flags, and finally passes ten staggered offsets to PathVariables, whose fields are stored
 * in 40-byte columns rather than in per-path records.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	[Serializable]
		public class SectionVariables
	{
		internal float flow			= 0;
		internal float volume		= 0;
		internal float temperature	= 0;
		internal float level			= 0;

		/// <summary>
		/// Offset points at one 16-byte section record, with the four floats at +0, +4, +8 and +12.
		/// </summary>
		public SectionVariables(byte[] Data, int Offset)
		{
			flow			= BitConverter.ToSingle(Data, Offset);
			volume		= BitConverter.ToSingle(Data, Offset + 4);
			temperature	= BitConverter.ToSingle(Data, Offset + 8);
			level			= BitConverter.ToSingle(Data, Offset + 12);
		}

		public float Flow
		{	get { return flow; }}
		public float Volume
		{	get { return volume; }}
		public float Temperature
		{	get { return temperature; }}
		public float Level
		{	get { return level; }}
	}

	[Serializable]
		public class PathVariables
	{
		internal float velocity			= 0;
		internal float velocityOfSound	= 0;
		internal float gainDb			= 0;
		internal float gainPct			= 0;
		internal float signalNoise		= 0;
		internal float envelopeForward	= 0;
		internal float envelopeReverse	= 0;
		internal float travelForward	= 0;
		internal float travelReverse	= 0;
		internal float deltaTime		= 0;

		/// <summary>
		/// Each field is a column of ten floats, so fields lie 40 bytes apart and Offset selects
		/// the path within every column; for path 2, called with base+96, gain in dB is read at
		/// base+96+80 = base+176.
		/// </summary>
		public PathVariables(byte[] Data, int Offset)
		{
			velocity			= BitConverter.ToSingle(Data, Offset);
			velocityOfSound	= BitConverter.ToSingle(Data, Offset + 40);
			gainDb			= BitConverter.ToSingle(Data, Offset + 80);
			gainPct			= BitConverter.ToSingle(Data, Offset + 120);
			signalNoise		= BitConverter.ToSingle(Data, Offset + 160);
			envelopeForward	= BitConverter.ToSingle(Data, Offset + 200);
			envelopeReverse	= BitConverter.ToSingle(Data, Offset + 240);
			travelForward	= BitConverter.ToSingle(Data, Offset + 280);
			travelReverse	= BitConverter.ToSingle(Data, Offset + 320);
			deltaTime		= BitConverter.ToSingle(Data, Offset + 360);
		}

		public float Velocity			{	get { return velocity; }}
		public float VelocityOfSound	{	get { return velocityOfSound; }}
		public float GainInDb			{	get { return gainDb; }}
		public float GainPercentage	{	get { return gainPct; }}
		public float SignalToNoise		{	get { return signalNoise; }}
		public float EnvelopeForward	{	get { return envelopeForward; }}
		public float EnvelopeReverse	{	get { return envelopeReverse; }}
		public float TravelForward		{	get { return travelForward; }}
		public float TravelReverse		{	get { return travelReverse; }}
		public float DeltaTime			{	get { return deltaTime; }}
	}

	[Serializable]
		public class Variables
	{
		/// <summary>
		/// Sizes match the constructor's loops: four sections and ten paths.
		/// </summary>
		internal SectionVariables[] sectionVars	= new SectionVariables[4];
		internal PathVariables[] pathVars      = new PathVariables[10];
		internal float totalFlow						= 0;
		internal float totalVolume					= 0;
		bool pathError		= false;
		bool sectionError	= false;
		bool levelError	= false;
		internal int[] rawLevel		= new int[4];
		internal int[] levelBits	= new int[4];

		/// <summary>
		/// From Offset, sections fill bytes 0 to 63, totals sit at 64 and 68, flags at 72, 76 and
		/// 80, and path columns run from 88 through 487; bytes 84 to 87 are not read, and a buffer
		/// shorter than Offset+488 makes BitConverter throw.
		/// </summary>
		public Variables(byte[] Data, int Offset)
		{
			for(int i = 0; i < 4; i++)
				sectionVars[i] = new SectionVariables(Data, Offset + i*16);

			totalFlow = BitConverter.ToSingle(Data, Offset + 64);
			totalVolume = BitConverter.ToSingle(Data, Offset + 68);

			// A flag is true only when its Int32 equals exactly 1; any other value, including
			// other nonzero ones, reads as false.
			pathError = (BitConverter.ToInt32(Data, Offset + 72) == 1);
			sectionError = (BitConverter.ToInt32(Data, Offset + 76) == 1);
			levelError = (BitConverter.ToInt32(Data, Offset + 80) == 1);

			// Path i starts at Offset+88+i*4, so the ten paths interleave within each column
			// instead of following one another.
			for(int i = 0; i < 10; i++)
				pathVars[i] = new PathVariables(Data, Offset + 88 + i*4);
		}

		/// <summary>
		/// The array getters return the internal arrays themselves, so callers can change their
		/// elements.
		/// </summary>
		public SectionVariables[] SectionVars
		{	get { return sectionVars; } }
		
		public float TotalFlow
		{	get { return totalFlow; }}
		public float TotalVolume
		{	get { return totalVolume; }}
		
		public bool PathError
		{	get { return pathError; }}
		public bool SectionError
		{	get { return sectionError; }}
		public bool LevelError
		{	get { return levelError; }}

		public PathVariables[] PathVars
		{	get { return pathVars; }}
		public int[] RawLevels
		{	get { return rawLevel; }}
		public int[] LevelBits
		{	get { return levelBits; }}
	}
}
