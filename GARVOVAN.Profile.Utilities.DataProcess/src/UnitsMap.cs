namespace GARVOVAN.Profile.Utilities.DataProcess {
	using System;
	using System.IO;
	using System.Collections;
	using GARVOVAN.Profile.Utilities.Core;

	/// <summary>
	/// Units class that maps the sensor to the units mentioned in units.txt.
	/// </summary>
	public class UnitsMap {
		// Key = 3 character alpha entity name, Value = Units;
		private SortedList unitsMap = new SortedList();

		/// <summary>
		/// Specified filename Constructor.
		/// </summary>
		/// <param name="filename">
		/// Specified filename of units.txt
        /// </param>
        public UnitsMap(string filename)
        {
			// check if the file passed exists.
			if (!File.Exists(filename)) {
				throw new FileNotFoundException();
			}

            try
            {
				LoadUnitsMap(filename);
			} catch { 	// rethrow the exception
				throw;
			}
		}

		/// <summary>
		/// Sorted List of Key = 3 character alpha entity name, Value = Units.
		/// </summary>
		public SortedList Map {
			get {
				return unitsMap;
			}
		}

		/// <summary>
		/// Loads the units.txt file into a SortedList.
		/// </summary>
		/// <param name="filename">Full path to units.txt.</param>
		private void LoadUnitsMap(string filename) {
			try {
				using (StreamReader fp = new StreamReader(filename)) {
					string line = null;

					while ((line = fp.ReadLine()) != null) {
						// Only lines with exactly one comma are used; names are not trimmed, so
						// spaces around the comma become part of the key or make the number fail
						// to parse.
						string[] unitsArray = line.Split(',');

						if (unitsArray.Length == 2) {
							int units = 0;
							// A value that does not parse, or is -1, is stored as Unknown.
							if (!Int32.TryParse(unitsArray[1], out units)) {
								units = (int)Core.Units.Unknown;
							}
							if (units == -1) {
								units = (int)Core.Units.Unknown;
							}
							// SortedList.Add throws on a repeated entity name, so a duplicate line
							// makes the whole load fail.
							unitsMap.Add(unitsArray[0], (Core.Units)units);
						}
					}
				}
			} catch (Exception e) {
				throw new ApplicationException("Exception reading units.txt " + e.Message);
			}
		}

		/// <summary>
		/// Using the Entity name, return the units.
		/// If the unit is not found, return Units.Unknown.
		/// </summary>
		/// <param name="entity">Entity name (i.e. TA111) string.</param>
		/// <returns>Units for the entity string.</returns>
		public Core.Units GetUnits(string entity) {
			Core.Units units = Core.Units.Unknown;
			try {
				// The lookup is case-sensitive and uses the exact string; anything that is not
				// found is reported as Unknown.
				if (unitsMap.ContainsKey(entity)) {
					units = (Core.Units)unitsMap[entity];
				}
			} catch (Exception e) {
				throw new ApplicationException(string.Format("Exception finding {0} in units.txt: {1}", entity, e.Message));
			}
			return units;
		}
	}
}
