namespace GARVOVAN.Profile.Utilities.DataProcess {
	using System;
	using System.IO;
	using System.Collections;

	/// <summary>
	/// Logicals class to convert hexadecimal keys into
	/// five character alpha entity names.
	/// </summary>
	public class Logicals {
		/// <summary>
		/// Key is the integer point code, parsed from hexadecimal; value is the entity name.
		/// </summary>
		private SortedList logicals = new SortedList();

		/// <summary>
		/// Specified filename Constructor.
		/// </summary>
		/// <param name="filename">
		/// Specified filename of logicals.dat
		/// </param>
		public Logicals(string filename) { 
			// check if the file passed exists.
			if (!File.Exists(filename)) {
				throw new FileNotFoundException();
			}

			try {
				LoadLogicals(filename);
			} catch { 	// rethrow the exception
				throw;
			}
		}

		/// <summary>
		/// The logicals.dat file contains keys and values separated by a tab
		/// and beginning with a zero "0".
		/// (Test by placing an GARVOVAN assessment Module in debug mode).
		/// </summary>
		/// <param name="filename"></param>
		private void LoadLogicals(string filename) {
			try {
				// for some reason, there is no "RAIN" entry in logicals.dat.
				// If there is no valid value and keep getting a problem when working
				// with Rainfall.
				logicals.Add(3920,"RAIN");		// MonitoringPointId="3920" PointName="RAIN" Desc="Rainfall" Units="1" Element="5"

				using (StreamReader fp = new StreamReader(filename)) {
					string line = null;
					while ((line = fp.ReadLine()) != null) {
						// remove all spaces
						line = line.Trim();
						// if not a comment
						if (line.Length > 0 && line[0] == '0') {
							// replace all the tabs "\t" for a single space " ".
							line = line.Replace('\t', ' ');
							// split the lines, keys should all start with 0
							string[] keyValue = line.Split(' ');
							// make sure that the number of elements are 2 or more
							// then we have both key and value
							if (keyValue.Length > 1) {
								// Convert the string to an int value with base 16.
								int lKey = Convert.ToInt32(keyValue[0].Trim(),16);
								string entityName = keyValue[keyValue.Length-1].Trim();

								// it is possible we get two entries for the same lKey
								if (logicals.ContainsKey(lKey)) {
									continue;		// get the next entry
								} else {
									logicals.Add(lKey,entityName);
								}
							}
						}
					}
				}
			} catch (Exception e) {
				throw new ApplicationException("Exception reading logicals.dat " + e.Message);
			}
		}

		/// <summary>
		/// Using the EntityData MonitoringPoint (the key of logicals sorted list),
		/// return the correct entity name (5 character string) and return it
		/// to the calling application.
		/// </summary>
		/// <param name="pointType"></param>
		/// <returns></returns>
		public string GetEntityName(int pointType) {
			// Returns null when the code is not present.
			string entity = null;
			try {
				if (logicals.ContainsKey(pointType))
					entity = (string)logicals[pointType];
			} catch (Exception e) {
				throw new ApplicationException(string.Format("Exception finding {0} in logicals.dat: {1}", pointType, e.Message));
			}
			return entity;
		}

		/// <summary>
		/// Finds the point type of an entity name in logicals.
		/// </summary>
		/// <param name="entityName">5 character alpha name (like TA--3)</param>
		/// <returns>Point type (an integer, like 3534)</returns>
		public int GetPointType(string entityName) {
			// Returns 0 when the name is not present; if several codes share a name, the first one
			// in key order is returned.
			int pointType = 0;
			try {
				if (logicals.ContainsValue(entityName)) {
					// This is a linear search over the values, unlike key lookups.
					int index = logicals.IndexOfValue(entityName);
					pointType = (int)logicals.GetKey(index);
				}
			} catch (Exception e) {
				throw new ApplicationException(string.Format("Exception finding {0} in logicals.dat: {1}", entityName, e.Message));
			}
			return pointType;
		}
	}
}
