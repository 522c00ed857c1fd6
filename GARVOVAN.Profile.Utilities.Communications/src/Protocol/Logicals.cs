/*
 * Loads a text file that maps hexadecimal integer codes to symbol names and answers lookups in
 * both directions. LoadLogicals fills a sorted list, and GetSymbol and GetValue read it, so
 * lookups only succeed after a load. Lines beginning with ';' are comments, and a later line with
 * the same code replaces the earlier name.
 */
#region Using Directives

using System;
using System.IO;
using System.Collections;
using System.Diagnostics;

#endregion

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{

public class Logicals
{
	/// <summary>
	/// Keys are the parsed integer codes, kept in ascending order, and the values are the trimmed,
	/// non-empty names.
	/// </summary>
	internal SortedList logicalsList = new SortedList();

	public Logicals()
	{
	}

	public Logicals(string LogicalsFile)
	{
		LoadLogicals(LogicalsFile);
	}

	public void LoadLogicals(string LogicalsPath)
	{
		// A null path passes this test, and File.Exists then returns false, so it ends in the
		// "does not exist" exception.
		if (LogicalsPath != String.Empty)
		{
			try
			{
				if (File.Exists(LogicalsPath))
				{
					// Open the logicals.dat file
					StreamReader LogicalsFileReader;
			
					try
					{
						LogicalsFileReader = new StreamReader(LogicalsPath);
					}
					catch(Exception x)
					{
						throw new ApplicationException("Error opening logicals.dat file.", x);
					}
			
					// The list is only cleared after the file opens, so a failed open keeps the
					// previous entries.
					logicalsList.Clear();

					while(LogicalsFileReader.Peek() > 0)
					{
						string line = LogicalsFileReader.ReadLine();
            
						// Tabs become spaces so that IndexOf(' ') finds the first separator
						// whichever kind was used.
						line = line.Replace("\t"," ");
						line = line.Trim();
            
						if (line != String.Empty)
						{
							//check for comment
							if (line[0] != ';')
							{
								int cur = line.IndexOf(' ');
								if (cur > 0)
								{
									// For "1F Temperature", cur is 2, the key is 31 and the name
									// is "Temperature". Text that is not hexadecimal throws
									// FormatException and stops the load with the list partly
									// filled.
									int key = Convert.ToInt32(line.Substring(0, cur), 16);
									string val = line.Substring(cur, line.Length - cur).Trim();
									// Code 0 is skipped, and so is "FFFFFFFF", which base-16
									// Convert.ToInt32 parses as -1.
									if (key > 0 && val != String.Empty)
									{
										if (logicalsList.ContainsKey(key))
										{
											Debug.WriteLine(String.Format("Changed tag name {0} to {1} for duplicate keyvalue 0x{2:X4}", (string)logicalsList[key], val, key));
										}
										else
										{
											Debug.WriteLine(String.Format("Added tag name {0} with key 0x{1:X4}", val, key));
										}
										logicalsList[key] = val;
									}
								}
							}
						}
					}
            
					// Close the file
					LogicalsFileReader.Close();
            
				}
				else
				{
					throw new ArgumentException(String.Format("Logicals file {0} does not exist.", LogicalsPath), "Logicals.dat file path.");
				}
			}
			catch
			{
				throw;
			}
		}
		else
		{
			throw new ArgumentException("Logicals file path may not be an empty string.", "Logicals file path");
		}
	}

	/// <summary>
	/// Searches the values one by one with case-sensitive matching. If a name is stored under
	/// several codes, the lowest code is returned.
	/// </summary>
	public int GetValue(string Symbol)
	{
		if (Symbol != String.Empty)
		{
			// Check if the symbol is known
			int index = logicalsList.IndexOfValue(Symbol);
			if (index >= 0)
			{
				return (int)logicalsList.GetKey(index);
			}
			else
			{
				throw new ApplicationException(String.Format("Symbol {0} is unknown.", Symbol));
			}
		}
		else
		{
			throw new ArgumentException("Symbol name may not be an empty string.", "Symbol name");
		}
	}

	public string GetSymbol(int SymbolValue)
	{
		// Check if the symbol is known
		if (logicalsList.ContainsKey(SymbolValue))
		{
			return (string)logicalsList[SymbolValue];
		}
		else
		{
			throw new ArgumentException("Value is not a valid logicals value.", "Symbol value");
		}
	}
}//End class Logicals

}//End namespace GARVOVAN.Profile.Utilities.Communications.Protocol
