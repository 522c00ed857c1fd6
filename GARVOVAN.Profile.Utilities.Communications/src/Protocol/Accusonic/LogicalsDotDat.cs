using System;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Text;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	/// <summary>
	/// Manages the Accusonic logicals.dat file.
	/// </summary>
	public class LogicalsDotDat
	{
		private StreamReader streamReader;
		private SortedList entityList = new SortedList();

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="FilePath">Path to the logicals.dat file.</param>
		public LogicalsDotDat(string FilePath)
		{
			string readLine;

			try
			{
				this.streamReader = new StreamReader(FilePath, Encoding.ASCII);
			}
			catch (Exception ex)
			{
				throw new AccusonicException(AccusonicCode.ReadError, string.Format("Error opening logicals.dat file: {0}", ex.Message), ex);
			}

			readLine = "";
			while (readLine != null)
			{
				try
				{
					readLine = this.streamReader.ReadLine();
				}
				catch (Exception ex)
				{
					this.streamReader.Close();
					throw new AccusonicException(AccusonicCode.ReadError, ex.Message, ex);
				}

				if (readLine != null)
				{
					// Blank lines and lines whose first non-blank character is ';' are treated as
					// comments and skipped.
					if (readLine != string.Empty && !readLine.Trim().StartsWith(";"))
					{
						// The first token is parsed as a hex ID and the last token as the entity
						// name, so any tokens between them are ignored. For example, "1A3 xyz"
						// maps "xyz" to 419.
						string[] parsedArray = readLine.Trim().Split(new char[] {' ', '\n', '\t'});
						// When a name repeats, the first ID read is kept and later ones are only
						// logged.
						if (!this.entityList.ContainsKey(parsedArray[parsedArray.Length - 1]))
						{
							this.entityList.Add(parsedArray[parsedArray.Length - 1], Convert.ToInt32(parsedArray[0], 16));
						}
						else
						{
							Debug.WriteLine(string.Format("Duplicate key found: {0}", parsedArray[parsedArray.Length - 1]));
						}
					}
				}
			}

			// All done - close the StreamReader.
			this.streamReader.Close();

			foreach (string key in this.entityList.Keys)
			{
				Debug.WriteLine(string.Format("{0}: 0x{1:X3}", key, (int)this.entityList[key]));
			}
		}

		/// <summary>
		/// Return the ID of the specified entity.
		/// </summary>
		/// <param name="EntityName">Name of the entity.</param>
		/// <returns>Returns the decimal entity ID.</returns>
		public int GetEntityId(string EntityName)
		{
			if (this.entityList.ContainsKey(EntityName))
			{
				return (int)this.entityList[EntityName];
			}

			// Any name not found in the file returns -1, so callers must check for it before using
			// the ID.
			return -1;
		}

		/// <summary>
		/// Gets the sorted list of entity IDs by name.
		/// </summary>
		public SortedList IDList
		{
			get { return this.entityList; }
		}
	}
}
