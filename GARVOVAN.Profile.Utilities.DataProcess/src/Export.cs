namespace GARVOVAN.Profile.Utilities.DataProcess {
	using System;
	using System.Collections;
	using System.Data;
	using System.IO;
	using System.Diagnostics;
	using System.Globalization;
	using GARVOVAN.Profile.Utilities.Core;

	/// <summary>
	/// Exports data to files of different formats.
	/// </summary>
	public class Export {
		/// <summary>
		/// Converts an ArrayList of EntityData objects into a DataTable including all the columns needed.
		/// DataTable can be exported with a Response object to an Excel format text file.
		/// </summary>
		/// <param name="entities">Array List of entities and the data.</param>
		/// <returns></returns>
		public static DataTable ToDataTable(ArrayList entities) {
			// Timestamps shared by several entities end up in one row: each point first looks up
			// its timestamp through the sorted view and only adds a row when none exists yet.
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("DateTime", System.Type.GetType("System.DateTime"));
			DataView dataView = new DataView(dataTable);
			// The sort on DateTime is what lets FindRows search by timestamp, and ToTable then
			// returns the rows in time order whatever order they were added in.
			dataView.Sort = "DateTime";

			Debug.WriteLine(string.Format("Start DataTable: {0}", DateTime.Now));
			foreach (EntityData entity in entities) {
				// add a column for each monitoring point
				string column = string.Format("MP{0}\\{1}", entity.MonitoringPoint, entity.Entity);
				// Two entities with the same monitoring point and entity name share one column, so
				// a later value at the same timestamp overwrites the earlier one.
				if (!dataTable.Columns.Contains(column)) {
					dataTable.Columns.Add(column, System.Type.GetType("System.Single"));
				}

				// add the row for this entity
				foreach (DataPoint dp in entity.Data) {
					// Only rows[0] is updated; the lookup never adds a row for a timestamp that is
					// already present, so there is at most one row per timestamp.
					DataRowView[] rows = dataView.FindRows(dp.Timestamp);
					if (rows != null && rows.Length > 0) {
						rows[0][column] = dp.Value;
					} else {
						DataRow dataRow = dataTable.NewRow();
						dataRow["DateTime"] = dp.Timestamp;
						dataRow[column] = dp.Value;

						dataTable.Rows.Add(dataRow);
					}
				}
			}
			Debug.WriteLine(string.Format("End DataTable: {0}", DateTime.Now));

			// The view's sort is applied here, so the returned copy is ordered by DateTime and
			// cells a given entity has no value for stay DBNull.
			return dataView.ToTable();
		}

		/// <summary>
		/// Converts an ArrayList of EntityData objects into a DataTable including all the columns needed.
		/// DataTable can be exported with a Response object to an Excel format text file.
		/// </summary>
		/// <param name="entities">Array List of entities and the data.</param>
		/// <param name="unitsInformation">UnitsInformation class.</param>
		/// <returns></returns>
		public static DataTable ToDataTable(ArrayList entities, UnitsInformation unitsInformation) {
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("DateTime", System.Type.GetType("System.DateTime"));
			DataView dataView = new DataView(dataTable);
			dataView.Sort = "DateTime";

			Debug.WriteLine(string.Format("Start DataTable: {0}", DateTime.Now));
			foreach (EntityData entity in entities) {
				string title = unitsInformation.GetTitle(entity.Units);

				// add a column for each monitoring point
				string column = string.Format("MP{0}\\{1} ({2})", entity.MonitoringPoint, entity.Entity, title);
				if (!dataTable.Columns.Contains(column)) {
					dataTable.Columns.Add(column, System.Type.GetType("System.Single"));
				}

				// add the row for this entity
				foreach (DataPoint dp in entity.Data) {
					DataRowView[] rows = dataView.FindRows(dp.Timestamp);
					if (rows != null && rows.Length > 0) {
						// Stored values are already converted by ApplyFactor, so the DataTable
						// holds display units rather than raw values.
						rows[0][column] = unitsInformation.ApplyFactor(dp.Value, entity.Units);
					} else {
						DataRow dataRow = dataTable.NewRow();
						dataRow["DateTime"] = dp.Timestamp;
						dataRow[column] = unitsInformation.ApplyFactor(dp.Value, entity.Units);
						
						dataTable.Rows.Add(dataRow);
					}
				}
			}
			Debug.WriteLine(string.Format("End DataTable: {0}", DateTime.Now));

			return dataView.ToTable();
		}

		public static DataTable ToDataTable(ArrayList entities, UnitsInformation unitsInformation, bool qualityValues)
		{
			DataTable pData = new DataTable();
			pData.Columns.Add("DateTime", System.Type.GetType("System.DateTime"));
			DataView ddView = new DataView(pData);
			ddView.Sort = "DateTime";

			Debug.WriteLine(string.Format("Start DataTable: {0}", DateTime.Now));
			foreach (EntityData entity in entities)
			{
				string title = unitsInformation.GetTitle(entity.Units);

				// add a column for each monitoring point
				string column = string.Format("MP{0}\\{1} ({2})", entity.MonitoringPoint, entity.Entity, title);
                // The quality column is added in the same block as the value column, so it is
                // created only once, together with that value column.
                string qualityColumn = string.Format("MP{0}\\{1} ({2})", entity.MonitoringPoint, entity.Entity + "_Quality", Units.DataQuality);
                if (!pData.Columns.Contains(column))
				{
					pData.Columns.Add(column, System.Type.GetType("System.Single"));
                    if (qualityValues)
                    {
                        pData.Columns.Add(qualityColumn, System.Type.GetType("System.Single"));
                    }
				}

				// add the row for this entity
				foreach (DataPoint dp in entity.Data)
				{
					DataRowView[] rows = ddView.FindRows(dp.Timestamp);
					if (rows != null && rows.Length > 0)
					{
						rows[0][column] = unitsInformation.ApplyFactor(dp.Value, entity.Units);
                        if (qualityValues)
                        {
                            // Quality is expressed as a percentage of 15, e.g. a quality of 12
                            // gives 12 / 15 * 100 = 80.
                            rows[0][qualityColumn] = dp.Quality / 15f * 100f;
                        }
					}
					else
					{
						DataRow dataRow = pData.NewRow();
						dataRow["DateTime"] = dp.Timestamp;
						dataRow[column] = unitsInformation.ApplyFactor(dp.Value, entity.Units);
                        if (qualityValues)
                        {
                            dataRow[qualityColumn] = dp.Quality / 15f * 100f;
                        }

                        pData.Rows.Add(dataRow);
					}
				}
			}
			Debug.WriteLine(string.Format("End DataTable: {0}", DateTime.Now));

			return ddView.ToTable();
		}

		public static void ToCSV(ArrayList entities, string filename, UnitsInformation unitsInformation, char delimiter, string decimalSeparator) {
			// call overload with false
			ToCSV(entities, filename, unitsInformation, delimiter, decimalSeparator, false);
		}

		/// <summary>
		/// Write the csv output file.
		/// </summary>
		/// <param name="entities">EntityData for each monitoring point.</param>
		/// <param name="filename">The path/filename to be saved.</param>
		/// <param name="unitsInformation">UnitsInformation class with translation in English and Metric.</param>
		/// <param name="delimiter">Character separator for each column.</param>
		/// <param name="decimalSeparator">Character separator for decimal numbers (comma or period).</param>
		/// <param name="GARVOVANDateFormat">True/False if the date needs to be written in the fixed M/d/yyyy h:mm:ss tt format.</param>
		public static void ToCSV(ArrayList entities, string filename, UnitsInformation unitsInformation, char delimiter, string decimalSeparator, bool GARVOVANDateFormat) {
			// This overload never adds quality columns, so the first line always reports
			// QualityValue=FALSE.
			DataTable pData = ToDataTable(entities, unitsInformation);
            StreamWriter filestream = new StreamWriter(filename);

			// first line:	"Location"	"Average=None"	"QualityFlag=FALSE"	"QualityValue=FALSE"
			EntityData e = (EntityData)entities[0];
			string line = string.Format("\"{0}\"{1}\"Average=None\"{1}\"QualityFlag=FALSE\"{1}\"QualityValue=FALSE\"", e.Location, delimiter);
            filestream.WriteLine(line);

			// second line with legend.
			string headerOne = null;
			string headerTwo = null;
			string dateFormat = "M/d/yyyy h:mm:ss tt";		// fixed date format
			
			// If GARVOVANDateFormat is false, then use the current culture.
			// GARVOVANDateFormat = false used as default for backwards compatibility
			foreach (DataColumn dc in pData.Columns)
			{
				if (headerOne != null) { headerOne += delimiter.ToString(); }
				if (headerTwo != null) { headerTwo += delimiter.ToString(); }
				
				// Column names look like "MP<point>\<entity> (<title>)": parts[0] becomes the
				// first header line and the text inside the parentheses becomes the second. A
				// title that contains a space or no parentheses breaks the Substring.
				string[] parts = dc.ColumnName.Split(' ');
				if (parts[0] == "DateTime") {
					
					// if GARVOVANDateFormat = false, replace the default dateFormat variable (above) with the current culture.
					if (!GARVOVANDateFormat) {
						
						// Get the time and date pattern from the current culture string
						DateTimeFormatInfo d = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
						// When the culture pattern is used, the date header and every data row use
						// the same pattern, but rows are still formatted with the invariant
						// culture, so only the layout follows the current culture.
						dateFormat = string.Format("{0} {1}",d.ShortDatePattern,d.LongTimePattern);

					}
					
					headerTwo += string.Format("\"{0}\"", dateFormat);
				} else {
					int pos1 = parts[1].IndexOf('(');
					int pos2 = parts[1].IndexOf(')');
					headerTwo += string.Format("\"{0}\"", parts[1].Substring(pos1 + 1, pos2 - pos1 - 1));
				}

				headerOne += string.Format("\"{0}\"", parts[0]);
			}
			// Every line of the file, header and data alike, ends with two empty columns.
			headerOne += string.Format("{0}{0}", delimiter);	// two extra trailing columns
			headerTwo += string.Format("{0}{0}", delimiter);	// two extra trailing columns
            filestream.WriteLine(headerOne);
            filestream.WriteLine(headerTwo);

			// all the data.
            string decSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			foreach (DataRow dr in pData.Rows)
			{
				string data = null;
				foreach (DataColumn dc in pData.Columns)
				{
					if (data != null)
					{
						data += delimiter.ToString();
						// Numbers are written in the current culture and only then have its
						// decimal separator swapped for the requested one; DBNull cells come out
						// as empty strings.
						string tmp = dr[dc].ToString().Replace(decSep, decimalSeparator);
						data += tmp;
					}
					else
					{
						// The first column is always DateTime, because it is added first and
						// ToTable keeps the column order.
						data += ((DateTime)dr[dc]).ToString(dateFormat,DateTimeFormatInfo.InvariantInfo);
					}
				}
				data += string.Format("{0}{0}", delimiter);		// two extra trailing columns
				filestream.WriteLine(data);
			}

			filestream.Flush();
			filestream.Close();
		}

		/// <summary>
		/// Write the csv output file.
		/// </summary>
		/// <param name="entities">EntityData for each monitoring point.</param>
		/// <param name="filename">The path/filename to be saved.</param>
		/// <param name="unitsInformation">UnitsInformation class with translation in English and Metric.</param>
		/// <param name="delimiter">Character separator for each column.</param>
		/// <param name="decimalSeparator">Character separator for decimal numbers (comma or period).</param>
		/// <param name="GARVOVANDateFormat">True/False if the date needs to be written in the fixed M/d/yyyy h:mm:ss tt format.</param>
        /// <param name="qualityValues">True/False to include a quality column (percent of the maximum quality 15).</param>
        public static void ToCSV(ArrayList entities, string filename, UnitsInformation unitsInformation, char delimiter, string decimalSeparator, bool GARVOVANDateFormat, bool qualityValues)
        {
			DataTable pData = ToDataTable(entities, unitsInformation, qualityValues);
            StreamWriter filestream = new StreamWriter(filename);

			// first line:	"Location"	"Average=None"	"QualityFlag=FALSE"	"QualityValue=FALSE"
			EntityData e = (EntityData)entities[0];
            // bool.ToString gives "True" or "False", so this writes TRUE or FALSE.
            string line = string.Format("\"{0}\"{1}\"Average=None\"{1}\"QualityFlag=FALSE\"{1}\"QualityValue={2}\"", e.Location, delimiter, qualityValues.ToString().ToUpper());
            filestream.WriteLine(line);

			// second line with legend.
			string headerOne = null;
			string headerTwo = null;
            string dateFormat = "M/d/yyyy h:mm:ss tt";		// fixed date format
			
			// If GARVOVANDateFormat is false, then use the current culture.
			// GARVOVANDateFormat = false used as default for backwards compatibility
			foreach (DataColumn dc in pData.Columns)
			{
				if (headerOne != null) { headerOne += delimiter.ToString(); }
				if (headerTwo != null) { headerTwo += delimiter.ToString(); }
				
				string[] parts = dc.ColumnName.Split(' ');
				if (parts[0] == "DateTime") {
					
					// if GARVOVANDateFormat = false, replace the default dateFormat variable (above) with the current culture.
					if (!GARVOVANDateFormat) {
						
						// Get the time and date pattern from the current culture string
						DateTimeFormatInfo d = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
						dateFormat = string.Format("{0} {1}",d.ShortDatePattern,d.LongTimePattern);

					}
					
					headerTwo += string.Format("\"{0}\"", dateFormat);
				} else {
					int pos1 = parts[1].IndexOf('(');
					int pos2 = parts[1].IndexOf(')');
					headerTwo += string.Format("\"{0}\"", parts[1].Substring(pos1 + 1, pos2 - pos1 - 1));
				}

				headerOne += string.Format("\"{0}\"", parts[0]);
			}
			headerOne += string.Format("{0}{0}", delimiter);	// two extra trailing columns
			headerTwo += string.Format("{0}{0}", delimiter);	// two extra trailing columns
            filestream.WriteLine(headerOne);
            filestream.WriteLine(headerTwo);

			// all the data.
			string decSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			foreach (DataRow dr in pData.Rows)
			{
				string data = null;
				foreach (DataColumn dc in pData.Columns)
				{
					if (data != null)
					{
                        string str = null;
						data += delimiter.ToString();

                        // Rainfall columns are recognised by their unit title appearing in the
                        // column name and get three decimals; every other column, quality
                        // included, gets two. A DBNull cell formats as an empty string.
                        if (dc.ColumnName.Contains(unitsInformation.Titles[(int)Units.Rainfall]))
                        {
                            str = string.Format("{0:F3}", dr[dc]);
                        }
                        else
                        {
                            str = string.Format("{0:F2}", dr[dc]);
                        }

                        // Fixed-point formatting uses the current culture, so its decimal
                        // separator is the one replaced here.
                        str = str.Replace(decSep, decimalSeparator);
                        data += str;
					}
					else
					{
						data += ((DateTime)dr[dc]).ToString(dateFormat, DateTimeFormatInfo.InvariantInfo);
					}
				}
				data += string.Format("{0}{0}", delimiter);		// two extra trailing columns
                filestream.WriteLine(data);
			}

            filestream.Flush();
            filestream.Close();
		}
    }
}
