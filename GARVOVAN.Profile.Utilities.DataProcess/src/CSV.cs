/*
 * Loads a delimited text export into EntityData objects, one per measured column, each holding
 * timestamped DataPoints. Three header lines are read first: the first field of line one names the
 * monitor, line two lists the column names, and line three gives the timestamp format and each
 * column's units. Columns named Flag or Quality, or left blank, are skipped. The rest must start
 * with MP and are either matched to entities already in the caller's list or appended to it, and a
 * per-column offset array then routes each data row's values into them. Rows outside an optional
 * inclusive time range are dropped.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.DataProcess
{
    /// <summary>
    /// Reads delimited text exports into EntityData objects.
    /// </summary>
    public class CSV
    {
        /// <summary>
        /// Optional; when set, each entity's Units are taken from it by entity name, otherwise
        /// Units is not assigned here.
        /// </summary>
        private UnitsMap unitsMap = null;
        /// <summary>
        /// Separates fields in both header and data lines; default comma.
        /// </summary>
        private char delimiter = ',';
        /// <summary>
        /// Text the file uses as its decimal mark; each data field has it replaced by the current
        /// culture's separator before float parsing, so set this to a comma for files written with
        /// decimal commas, together with a delimiter other than comma.
        /// </summary>
        private string decimalSeparator = ".";

        /// <summary>
        /// Only the delimiter is set; the decimal separator keeps its "." default.
        /// </summary>
        public CSV(char delim)
        {
            delimiter = delim;
        }

        public CSV()
        {
        }

        public UnitsMap UnitsMap
        {
            set { unitsMap = value; }
        }

        public char Delimiter
        {
            get { return delimiter; }
            set { delimiter = value; }
        }

        public string DecimalSeparator
        {
            get { return decimalSeparator; }
            set { decimalSeparator = value; }
        }

        /// <summary>
        /// Reads CSV format matched to input Monitor
        /// </summary>
        /// <param name="filename"></param>
        public ArrayList Read(string filename)
        {
            // Collects into a fresh list with no time filter.
            ArrayList entities = new ArrayList();
            Read(filename, entities);
            return entities;
        }

        /// <summary>
        /// Reads CSV format matched to input Monitor
        /// </summary>
        /// <param name="filename"></param>
        public void Read(string filename, ArrayList entities)
        {
            // MaxValue as start is the sentinel the full overload reads as no filter, so every row
            // is kept and end is not consulted.
            DateTime start = DateTime.MaxValue;
            DateTime end = DateTime.MinValue;
            Read(filename, entities, start, end);
        }

        /// <summary>
        /// Reads CSV format matched to input Monitor
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public void Read(string filename, ArrayList entities, DateTime start, DateTime end)
        {
            StreamReader sr = null;
            try
            {
                // A missing file is not an error here: nothing is added and no exception is
                // raised.
                if (File.Exists(filename))
                {
                    // start setting up filters if there are any
                    bool hasFilter = (start != DateTime.MaxValue);
                    if (hasFilter)
                    {
                        // Reversed bounds are swapped, so a range given end-first still filters,
                        // inclusive on both ends.
                        if (start > end)
                        {
                            // if end is < start, then swap
                            DateTime temp = start;
                            start = end;
                            end = temp;
                        }
                    }

                    // setup file reader and date time format
                    string dtFormat = "M/d/yyyy h:mm:ss tt";
                    // Maps column index minus one (the timestamp column is excluded) to that
                    // entity's index in entities; -1 marks columns whose values are ignored.
                    int[] entOffs = null;
                    // The reader is closed in the finally block on every path.
                    sr = new StreamReader(filename);

                    // process the header lines
                    string txt = sr.ReadLine();
                    if (txt != null)
                    {
                        string[] names = txt.Split(delimiter);
                        // Monitor name from the first field of the first header line; every
                        // EntityData created below is given it.
                        string name = StripQuotes(names[0]);
                        txt = sr.ReadLine();
                        string txt2 = sr.ReadLine();

                        if (txt != null)
                        {
                            names = txt.Split(delimiter);
                            string[] pts = txt2.Split(delimiter);
                            entOffs = new int[names.Length - 1];      // don't count timestamp name

                            // need an index adder for non-data columns
                            for (int i = 0; i < entOffs.Length; i++)
                                entOffs[i] = -1;
                            // Column 0 supplies only the timestamp format; every other column is
                            // either skipped or bound to an entity.
                            for (int i = 0; i < names.Length; i++)
                            {
                                if (i == 0)
                                {	// timestamp format is in column 1
                                    dtFormat = StripQuotes(pts[0]);
                                }
                                else
                                {
                                    string entityName = StripQuotes(names[i]);
                                    // skip the none-data columns
                                    if (entityName.Length == 0 || string.Compare(entityName, "Flag", true) == 0 ||
                                        string.Compare(entityName, "Quality", true) == 0)
                                        continue;

                                    // check for unexpected formats
                                    if (entityName.StartsWith("MP") == false)
                                        throw new Exception("Entities are not in proper format");

                                    // it's a new column, add to entity list

                                    // this should be the monitoring point because it starts with MP in
                                    // the CSV designation, with mp number following
                                    int mp = 0;
                                    int type = 1;
                                    // The single character after MP is the monitoring point
                                    // number, e.g. MP1_Depth gives type 1 and, after Substring(4),
                                    // entity name Depth; a non-digit there leaves type at 1.
                                    if (Int32.TryParse(entityName.Substring(2, 1), out mp))
                                        type = mp;

                                    // the remaining is the entity name
                                    entityName = entityName.Substring(4);

                                    // based off the entity name and number, create new

                                    string unit = StripQuotes(pts[i]);
                                    EntityData ed = new EntityData(name, entityName, type);
                                    // Factor comes from the units text on the third header line
                                    // and decides how data values are scaled below.
                                    ed.Factor = UnitsInformation.GetFactor(unit);
                                    if (unitsMap != null)
                                    {
                                        ed.Units = unitsMap.GetUnits(entityName);
                                    }
                                    // IndexOf relies on EntityData's equality, so an entity
                                    // already in the list from an earlier read is reused and new
                                    // points are appended to it; ArrayList.Add returns the new
                                    // entity's index.
                                    int entNdx = entities.IndexOf(ed);
                                    if (entNdx == -1)
                                        entOffs[i - 1] = entities.Add(ed);
                                    else
                                    {
                                        // A reused entity takes this file's factor, which then
                                        // applies to every value parsed from this file.
                                        entOffs[i - 1] = entNdx;
                                        ((EntityData)entities[entNdx]).Factor = ed.Factor;
                                    }
                                }
                            }
                        }
                    }

                    // handle alternate decimal symbol
                    string baseDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    // start reading data
                    while ((txt = sr.ReadLine()) != null)
                    {
                        // Blank lines are skipped rather than parsed.
                        if (txt == string.Empty || txt.Length == 0)
                            continue;

                        string[] pts = txt.Split(delimiter);
                        // The timestamp must match the header format exactly; a mismatch throws
                        // and aborts the whole read through the catch below, while points already
                        // added stay in the list.
                        DateTime dt = DateTime.ParseExact(pts[0], dtFormat, CultureInfo.InvariantCulture);

                        // it's data, check if it's in our filter
                        if ((hasFilter == false) || (hasFilter && (dt >= start && dt <= end)))
                        {
                            // parse with factor
                            for (int i = 1; i < pts.Length; i++)
                            {
                                // Skipped header columns, such as Flag or Quality, are passed over
                                // here.
                                if (entOffs[i - 1] == -1)
                                    continue;
                                string ptsString = pts[i];
                                // Example: with DecimalSeparator "," and a current culture using
                                // ".", the field 12,5 becomes 12.5 before TryParse, which parses
                                // with the current culture.
                                ptsString = ptsString.Replace(decimalSeparator, baseDecimalSeparator);
                                float val = 0.0f;
                                // Fields that do not parse as a number are dropped without error,
                                // so gaps produce no point.
                                if (float.TryParse(ptsString, out val))
                                {
                                    EntityData ed = (EntityData)entities[entOffs[i - 1]];
                                    DataPoint dp = null;
                                    // Three reserved factor values select pass-through or a
                                    // ConvertCtoF or ConvertKtoF conversion; any other factor
                                    // divides the raw value, e.g. 25.4 with a factor of 25.4
                                    // stores 1. Quality is always 0 for points read from text.
                                    if (ed.Factor == 9800f)
                                        dp = new DataPoint(dt, val, 0);
                                    else if (ed.Factor == 9801f)
                                        dp = new DataPoint(dt, UnitsInformation.ConvertCtoF(val), 0);
                                    else if (ed.Factor == 9802f)
                                        dp = new DataPoint(dt, UnitsInformation.ConvertKtoF(val), 0);
                                    else
                                        dp = new DataPoint(dt, val / ed.Factor, 0);
                                    ed.Data.Add(dp);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure, including a bad timestamp or a missing header field, is rethrown
                // with the file name, and the original is kept as the inner exception.
                throw new Exception(string.Format("Error processing {0}: {1}", filename, e.Message), e);
            }
            finally
            {
                // Runs on success and failure alike, so the file handle is released.
                if (sr != null)
                    sr.Close();
            }
        }

        /// <summary>
        /// Trims surrounding whitespace first and then double quotes, so a field of a space, a
        /// quote, MP1_Depth and a quote yields MP1_Depth; spaces inside the quotes stay.
        /// </summary>
        private string StripQuotes(string str)
        {
            string ret = str.Trim();
            ret = ret.Trim('\"');
            return ret;
        }
    }
}
