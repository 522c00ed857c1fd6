/*
 * Converts one block of per-section settings between a byte array and typed arrays, each indexed
 * by section 0 to 3. The byte-array constructor copies every value out of the caller's buffer from
 * a given offset. The properties expose and replace whole arrays, and GetAsByteArray packs the
 * fields back into a new 576-byte array in the same layout. That layout has three regions in
 * order: thirteen float fields, then layer widths and elevations, then seven int words that carry
 * counts, flags and bit masks.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	/// <summary>
	/// Settings for four pipe sections, held in a fixed 576-byte block. Values are read with
	/// BitConverter, so byte order follows the host machine.
	/// </summary>
	[Serializable()]
	public class SectionParameters
	{
		/// <summary>
		/// Each one-dimensional array has one slot per section. The constructor and GetAsByteArray
		/// index them 0 to 3 without checking length, which is why the property setters accept only
		/// length 4.
		/// </summary>
		internal float[]		pipeArea = new float[4];
		internal float[]		bottomFriction = new float[4];
		internal float[]		minimumSubmersion = new float[4];
		internal float[]		topWeight = new float[4];
		internal float[]		lowFlowCutoff = new float[4];
		internal float[]		temperatureCorrection = new float[4];
		internal float[]		manning = new float[4];
		internal float[]		manningSlope = new float[4];
		internal float[]		manningMaximumLevel = new float[4];
		internal float[]		manualLevel = new float[4];
		internal float[]		surchargeLevel = new float[4];
		internal float[]		lowLevelCutoff = new float[4];
		internal float[]		volumeInitialValue = new float[4];
		/// <summary>
		/// Indexed [section, layer] with 8 layers per section. The elevation array below has the
		/// same shape, so one pair of loops fills both.
		/// </summary>
		internal float[,]		layerWidths = new float[4,8];
		internal float[,]		layerElevations = new float[4,8];
		/// <summary>
		/// Indexed [section, path] for 10 paths; levelEnable is [section, level] for 4 levels. Each
		/// row packs into a single int word in the byte layout.
		/// </summary>
		internal bool[,]		pathEnable = new bool[4,10];
		internal bool[,]		levelEnable = new bool[4,4];
		/// <summary>
		/// Each of these per-section values takes a whole 32-bit word in the byte layout.
		/// </summary>
		internal int[]			minimumGoodPaths = new int[4];
		internal bool[]	pipeMode = new bool[4];
		internal bool[]			learnPathRatios = new bool[4];
		internal bool[]			overrideLevel = new bool[4];
		internal int[]			numberOfLayers = new int[4];

		/// <summary>
		/// Every float and int stays 0 and every flag false, so GetAsByteArray on a fresh object
		/// returns 576 zero bytes.
		/// </summary>
		public SectionParameters()
		{
		}

		/// <summary>
		/// Values are copied out of Data, so later changes to Data do not reach this object. Offset
		/// is the index of the block's first byte, and nothing before it is read.
		/// </summary>
		public SectionParameters(byte[] Data, int Offset)
		{
			// Data must be longer than 576 bytes and leave more than 576 bytes after Offset.
			if (Data.Length > 576)
			{
				if (Data.Length - Offset > 576)
				{
					int idx;

					idx = Offset;
					// Each float field takes 16 bytes, one 4-byte slot per section. Field k for
					// section i is at 16k + 4i, so Manning for section 2 is at 96 + 8 = 104.
					for (int i = 0; i < 4; i++, idx += 4)
					{
						this.pipeArea[i] = BitConverter.ToSingle(Data, idx);
						this.bottomFriction[i] = BitConverter.ToSingle(Data, idx + 16);
						this.minimumSubmersion[i] = BitConverter.ToSingle(Data, idx + 32);
						this.topWeight[i] = BitConverter.ToSingle(Data, idx + 48);
						this.lowFlowCutoff[i] = BitConverter.ToSingle(Data, idx + 64);
						this.temperatureCorrection[i] = BitConverter.ToSingle(Data, idx + 80);
						this.manning[i] = BitConverter.ToSingle(Data, idx + 96);
						this.manningSlope[i] = BitConverter.ToSingle(Data, idx + 112);
						this.manningMaximumLevel[i] = BitConverter.ToSingle(Data, idx + 128);
						this.manualLevel[i] = BitConverter.ToSingle(Data, idx + 144);
						this.surchargeLevel[i] = BitConverter.ToSingle(Data, idx + 160);
						this.lowLevelCutoff[i] = BitConverter.ToSingle(Data, idx + 176);
						this.volumeInitialValue[i] = BitConverter.ToSingle(Data, idx + 192);
					}
					
					// Layer data
					idx = Offset + 208;
					// The thirteen float fields fill 13 × 16 = 208 bytes, so layer data starts
					// there. idx is not reset per section, so the widths run from 208 to 335 and
					// the +128 puts the elevations at 336 to 463.
					for (int i = 0; i < 4; i++) 
					{
						for (int c = 0; c < 8; c++, idx += 4)
						{
							this.layerWidths[i, c] = BitConverter.ToSingle(Data, idx);
							// Layer c of section i is at 208 + 32i + 4c, and its elevation is 128
							// bytes further on.
							this.layerElevations[i, c] = BitConverter.ToSingle(Data, idx + 128);
						}
					}
					
					// From 464, seven 32-bit int fields of 16 bytes each fill the block to its end
					// at 576.
					idx = Offset + 464;
					// idx moves 4 bytes per section and each later field adds another 16, so
					// section 1's minimumGoodPaths is read at 464 + 4 + 32 = 500.
					for (int i = 0; i < 4; i++, idx += 4)
					{
						int temp;

						// For example, a word of 0x205 (binary 10 0000 0101) enables paths 0, 2
						// and 9 and leaves the other seven off.
						temp = BitConverter.ToInt32(Data, idx);
						for (int c = 0; c < 10; c++)
						{
							// Bit c of the word enables path c. Only the low 10 bits are read, so
							// higher bits are dropped.
							this.pathEnable[i,c] = (temp & 0x01) != 0;
							// The shift brings the next flag into bit 0. temp is signed, so the
							// sign bit copies downward, but ten shifts never bring it into the
							// bits that are read.
							temp >>= 1;
						}

						// Decoded like the path word, 16 bytes further on. For example, 0x9 turns
						// on levels 0 and 3.
						temp = BitConverter.ToInt32(Data, idx + 16);
						for (int c = 0; c < 4; c++)
						{
							// Only the low 4 bits are read, one per level.
							this.levelEnable[i,c] = (temp & 0x01) != 0;
							temp >>= 1;
						}
						
						// Stored as read, with no range check.
						this.minimumGoodPaths[i] = BitConverter.ToInt32(Data, idx + 32);
						// Any nonzero word reads as true. The writer stores true as 1.
						this.pipeMode[i] = BitConverter.ToInt32(Data, idx + 48) != 0;
						this.learnPathRatios[i] = BitConverter.ToInt32(Data, idx + 64) != 0;
						this.overrideLevel[i] = BitConverter.ToInt32(Data, idx + 80) != 0;
						// Stored as read, with no check against the 8 layer slots per section.
						this.numberOfLayers[i] = BitConverter.ToInt32(Data, idx + 96);
					}

				}
				else
				{
					// Both checks run before any read, so a rejected buffer never leaves the
					// caller with a partly filled object.
					throw new ApplicationException("Invalid offset value.");
				}
			}
			else
			{
				throw new ApplicationException("Invalid data array length.");
			}
		}

		/// <summary>
		/// Builds the same 576-byte layout the constructor reads, always starting at index 0.
		/// Unread high flag bits come back as zero, and booleans come back as 0 or 1.
		/// </summary>
		public byte[] GetAsByteArray()
		{
			// A new array is made on each call, so the caller may keep or change it. Offsets 0 to
			// 207, 208 to 463 and 464 to 575 are all written, so every byte comes from the fields.
			byte[] outByte = new byte[576];
			int idx;

			idx = 0;
			for (int i = 0; i < 4; i++, idx += 4)
			{
				// GetBytes gives the float's 4 bytes in host order, the same order the constructor
				// reads them in, so float values round-trip bit for bit on one machine.
				Array.Copy(BitConverter.GetBytes(this.pipeArea[i]), 0, outByte, idx, 4);
				Array.Copy(BitConverter.GetBytes(this.bottomFriction[i]), 0, outByte, idx + 16, 4);
				Array.Copy(BitConverter.GetBytes(this.minimumSubmersion[i]), 0, outByte, idx + 32, 4);
				Array.Copy(BitConverter.GetBytes(this.topWeight[i]), 0, outByte, idx + 48, 4);
				Array.Copy(BitConverter.GetBytes(this.lowFlowCutoff[i]), 0, outByte, idx + 64, 4);
				Array.Copy(BitConverter.GetBytes(this.temperatureCorrection[i]), 0, outByte, idx + 80, 4);
				Array.Copy(BitConverter.GetBytes(this.manning[i]), 0, outByte, idx + 96, 4);
				Array.Copy(BitConverter.GetBytes(this.manningSlope[i]), 0, outByte, idx + 112, 4);
				Array.Copy(BitConverter.GetBytes(this.manningMaximumLevel[i]), 0, outByte, idx + 128, 4);
				Array.Copy(BitConverter.GetBytes(this.manualLevel[i]), 0, outByte, idx + 144, 4);
				Array.Copy(BitConverter.GetBytes(this.surchargeLevel[i]), 0, outByte, idx + 160, 4);
				Array.Copy(BitConverter.GetBytes(this.lowLevelCutoff[i]), 0, outByte, idx + 176, 4);
				Array.Copy(BitConverter.GetBytes(this.volumeInitialValue[i]), 0, outByte, idx + 192, 4);
			}
					
			// Layer data
			idx = 208;
			// As in the constructor, idx runs on through all 32 layer slots without resetting per
			// section.
			for (int i = 0; i < 4; i++) 
			{
				for (int c = 0; c < 8; c++, idx += 4)
				{
					Array.Copy(BitConverter.GetBytes(this.layerWidths[i, c]), 0, outByte, idx, 4);
					Array.Copy(BitConverter.GetBytes(this.layerElevations[i, c]), 0, outByte, idx + 128, 4);
				}
			}
					
			idx = 464;
			for (int i = 0; i < 4; i++, idx += 4)
			{
				// This mask moves up one bit per path, so path c sets bit c.
				int pathEnableBits = 1;
				int temp = 0;

				// For example, paths 0, 2 and 9 enabled give 1 + 4 + 512 = 0x205, which the
				// constructor decodes back to the same flags.
				for (int c = 0; c < 10; c++, pathEnableBits <<= 1)
				{
					temp |= this.pathEnable[i, c] ? pathEnableBits : 0;
				}
				Array.Copy(BitConverter.GetBytes(temp), 0, outByte, idx, 4);

				temp = 0;
				pathEnableBits = 1;
				// The mask, reset to 1 just above, is reused for the four level flags, so levels 0
				// and 3 give 0x9.
				for (int c = 0; c < 4; c++, pathEnableBits <<= 1)
				{
					temp |= this.levelEnable[i, c] ? pathEnableBits : 0;
				}
				Array.Copy(BitConverter.GetBytes(temp), 0, outByte, idx + 16, 4);

				Array.Copy(BitConverter.GetBytes(this.minimumGoodPaths[i]), 0, outByte, idx + 32, 4);

				temp = this.pipeMode[i] ? 1 : 0;
				Array.Copy(BitConverter.GetBytes(temp), 0, outByte, idx + 48, 4);

				temp = this.learnPathRatios[i] ? 1 : 0;
				Array.Copy(BitConverter.GetBytes(temp), 0, outByte, idx + 64, 4);

				temp = this.overrideLevel[i] ? 1 : 0;
				Array.Copy(BitConverter.GetBytes(temp), 0, outByte, idx + 80, 4);

				Array.Copy(BitConverter.GetBytes(this.numberOfLayers[i]), 0, outByte, idx + 96, 4);
			}
						
			return outByte;
		}

		/// <summary>
		/// Getters return the stored array, so writes to its elements change this object directly.
		/// Setters keep the caller's array by reference and accept only the length shown.
		/// </summary>
		public float[] PipeArea
		{
			get { return this.pipeArea; }
			set
			{
				// A null value fails here at value.Length with NullReferenceException, before the
				// length check can throw. The other array setters do the same.
				if (value.Length == 4)
				{
					this.pipeArea = value;
				}
				else
				{
					throw new ApplicationException("Invalid PipeArea array length.");
				}
			}
		}

		public float[] BottomFriction
		{
			get { return this.bottomFriction; }
			set
			{
				if (value.Length == 4)
				{
					this.bottomFriction = value;
				}
				else
				{
					throw new ApplicationException("Invalid BottomFriction array length.");
				}
			}
		}

		public float[] MinimumSubmersion
		{
			get { return this.minimumSubmersion; }
			set
			{
				if (value.Length == 4)
				{
					this.minimumSubmersion = value;
				}
				else
				{
					throw new ApplicationException("Invalid MinimumSubmersion array length.");
				}
			}
		}

		public float[] TopWeight
		{
			get { return this.topWeight; }
			set
			{
				if (value.Length == 4)
				{
					this.topWeight = value;
				}
				else
				{
					throw new ApplicationException("Invalid TopWeigth array length.");
				}
			}
		}

		public float[] LowFlowCutoff
		{
			get { return this.lowFlowCutoff; }
			set
			{
				if (value.Length == 4)
				{
					this.lowFlowCutoff = value;
				}
				else
				{
					throw new ApplicationException("Invalid LowFlowCutoff array length.");
				}
			}
		}

		public float[] TemperatureCorrection
		{
			get { return this.temperatureCorrection; }
			set
			{
				if (value.Length == 4)
				{
					this.temperatureCorrection = value;
				}
				else
				{
					throw new ApplicationException("Invalid TemperatureCorrection array length.");
				}
			}
		}

		public float[] Manning
		{
			get { return this.manning; }
			set
			{
				if (value.Length == 4)
				{
					this.manning = value;
				}
				else
				{
					throw new ApplicationException("Invalid Manning array length.");
				}
			}
		}

		public float[] ManningSlope
		{
			get { return this.manningSlope; }
			set
			{
				if (value.Length == 4)
				{
					this.manningSlope = value;
				}
				else
				{
					throw new ApplicationException("Invalid Manning slope array length.");
				}
			}
		}

		public float[] ManningMaximumLevel
		{
			get { return this.manningMaximumLevel; }
			set
			{
				if (value.Length == 4)
				{
					this.manningMaximumLevel = value;
				}
				else
				{
					throw new ApplicationException("Invalid ManningMaximumLevel array length.");
				}
			}
		}

		public float[] ManualLevel
		{
			get { return this.manualLevel; }
			set
			{
				if (value.Length == 4)
				{
					this.manualLevel = value;
				}
				else
				{
					throw new ApplicationException("Invalid ManualLevel array length.");
				}
			}
		}

		public float[] SurchargeLevel
		{
			get { return this.surchargeLevel; }
			set
			{
				if (value.Length == 4)
				{
					this.surchargeLevel = value;
				}
				else
				{
					throw new ApplicationException("Invalid SurchargeLevel array length.");
				}
			}
		}

		public float[] LowLevelCutoff
		{
			get { return this.lowLevelCutoff; }
			set
			{
				if (value.Length == 4)
				{
					this.lowLevelCutoff = value;
				}
				else
				{
					throw new ApplicationException("Invalid LowLevelCutoff array length.");
				}
			}
		}

		public float[] VolumeInitialValue
		{
			get { return this.volumeInitialValue; }
			set
			{
				if (value.Length == 4)
				{
					this.volumeInitialValue = value;
				}
				else
				{
					throw new ApplicationException("Invalid VolumeInitialValue array length.");
				}
			}
		}

		public float[,] LayerWidths
		{
			get { return this.layerWidths; }
			set
			{
				// Both dimensions must match exactly: 4 sections by 8 layers.
				if (value.GetLength(0) == 4 && value.GetLength(1) == 8)
				{
					this.layerWidths = value;
				}
				else
				{
					throw new ApplicationException("Invalid LayerWidths array length.");
				}
			}
		}

		public float[,] LayerElevations
		{
			get { return this.layerElevations; }
			set
			{
				if (value.GetLength(0) == 4 && value.GetLength(1) == 8)
				{
					this.layerElevations = value;
				}
				else
				{
					throw new ApplicationException("Invalid LayerElevations array length.");
				}
			}
		}

		/// <summary>
		/// Only arrays of the current shape are accepted, so setting through this property keeps
		/// pathEnable at [4,10]. The constructor and GetAsByteArray index it directly with c up to
		/// 9.
		/// </summary>
		public bool[,] PathEnable
		{
			get { return this.pathEnable; }
			set
			{
				// The new array must have the same shape as the current one, which starts as
				// [4,10].
				if (value.GetLength(0) == this.pathEnable.GetLength(0) 
					&& value.GetLength(1) == this.pathEnable.GetLength(1))
				{
					this.pathEnable = value;
				}
				else
				{
					throw new ApplicationException("Invalid PathEnable array length.");
				}
			}
		}

		public bool[,] LevelEnable
		{
			get { return this.levelEnable; }
			set
			{
				// The shape must match the current array, which starts as [4,4].
				if (value.GetLength(0) == this.levelEnable.GetLength(0)
					&& value.GetLength(1) == this.levelEnable.GetLength(1))
				{
					this.levelEnable = value;
				}
				else
				{
					throw new ApplicationException("Invalid LevelEnable array length.");
				}
			}
		}

		/// <summary>
		/// Any int values are accepted, and GetAsByteArray writes each one as a raw 32-bit word.
		/// </summary>
		public int[] MinimumGoodPaths
		{
			get { return this.minimumGoodPaths; }
			set
			{
				if (value.Length == 4)
				{
					this.minimumGoodPaths = value;
				}
				else
				{
					throw new ApplicationException("Invalid MinimumGoodPaths array length.");
				}
			}
		}

		public bool[] PipeMode
		{
			get { return this.pipeMode; }
			set
			{
				if (value.Length == 4)
				{
					this.pipeMode = value;
				}
				else
				{
					throw new ApplicationException("Invalid PipeMode array length.");
				}
			}
		}

		public bool[] LearnPathRatios
		{
			get { return this.learnPathRatios; }
			set
			{
				if (value.Length == 4)
				{
					this.learnPathRatios = value;
				}
				else
				{
					throw new ApplicationException("Invalid LearnPathRatios array length.");
				}
			}
		}

		public bool[] OverrideLevel
		{
			get { return this.overrideLevel; }
			set
			{
				if (value.Length == 4)
				{
					this.overrideLevel = value;
				}
				else
				{
					throw new ApplicationException("Invalid OverrideLevel array length.");
				}
			}
		}

		/// <summary>
		/// Changing these counts leaves the layer arrays as they are, and GetAsByteArray still
		/// writes all 8 layer slots per section.
		/// </summary>
		public int[] NumberOfLayers
		{
			get { return this.numberOfLayers; }
			set
			{
				if (value.Length == 4)
				{
					this.numberOfLayers = value;
				}
				else
				{
					throw new ApplicationException("Invalid NumberOfLayers array length.");
				}
			}
		}
	}
}
