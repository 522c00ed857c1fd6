/*
 * Keeps a table of display titles and numeric factors for measurement units, indexed by the
 * integer value of Units, and uses it to convert and label readings. The table comes either from
 * hard-coded defaults or, in the database constructor, from one title query and one factor query
 * per slot through GetUnitsTitle and GetUnitsFactor. ApplyFactor turns a base value into display
 * units and RemoveFactor reverses it. In both, Time is divided or multiplied the other way round
 * and Temperature is read as a selector code rather than a multiplier. GetValueString joins
 * GetTitle and ApplyFactor into a labelled string, and the static helpers map title strings to
 * factors or Units categories and convert temperatures.
 */
using System;
using System.Diagnostics;
using GARVOVAN.Profile.Utilities.Core;
using System.Data.OleDb;

namespace GARVOVAN.Profile.Utilities.Core
{
    /// <summary>
    /// Instance state is the pair of parallel arrays below. Every lookup casts a Units value to int
    /// and uses it as an index into both, so slot i of the titles always belongs with slot i of the
    /// factors.
    /// </summary>
    public class UnitsInformation
    {
        #region Public Constants

        /// <summary>
        /// Size of both arrays and the number of slots the database constructor queries, 0 through
        /// 42. ApplyFactor and RemoveFactor also use it as the inclusive upper bound of their range
        /// check.
        /// </summary>
        public const int MaxUnits = 43;

        #endregion
        
        #region Private Members

        /// <summary>
        /// Display titles by Units index. After a database load an entry is null when its query
        /// found no row or failed.
        /// </summary>
        private string[] mTitles = null;
        /// <summary>
        /// Conversion factors by Units index. After a database load an entry is 1.0 when its query
        /// found no row or failed; slots that LoadDefaults does not assign keep 0.
        /// </summary>
        private float[] mFactors = null;

        #endregion
        
        #region Constructor

        /// <summary>
        /// Builds the table without any database, so the object is usable at once with the built-in
        /// titles and factors.
        /// </summary>
        public UnitsInformation()
        {
            LoadDefaults();
        }

        /// <summary>
        /// Loads every slot from the Units table of the given Jet database file; the argument is
        /// placed directly into the Data Source part of the connection string.
        /// </summary>
        public UnitsInformation(string database)
        {
            string cnString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", database);

            OleDbConnection cn = null;

            try
            {
                cn = new OleDbConnection(cnString);
                // Opening comes before the arrays are allocated, so a failed open leaves the
                // exception to the caller and no object is created. The two Get methods below need
                // this open connection.
                cn.Open();

                mTitles = new string[MaxUnits];
                mFactors = new float[MaxUnits];

                // A failed lookup for one slot does not stop the loop: GetUnitsTitle and
                // GetUnitsFactor swallow their own errors and return null or 1.0.
                for (int i = 0; i < MaxUnits; i++)
                {
                    mTitles[i] = GetUnitsTitle(cn, (Units)i, UnitsTitle.Short);
                    mFactors[i] = GetUnitsFactor(cn, (Units)i);
                }
            }
            catch
            {
                // Rethrows unchanged so that the finally block still closes the connection before
                // the exception reaches the caller.
                throw;
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                    cn = null;
                }
            }
        }

        #endregion
        
        #region Properties

        /// <summary>
        /// The setter replaces the whole array with no length check. GetTitle guards on the new
        /// array's length, while GetUnitsInformation, ApplyFactor and RemoveFactor index it
        /// directly.
        /// </summary>
        public string[] Titles
        {
            get { return this.mTitles; }
            set { this.mTitles = value; }
        }

        /// <summary>
        /// Same contract as Titles. Replacing one array without the other breaks the pairing of
        /// titles and factors by index.
        /// </summary>
        public float[] Factors
        {
            get { return this.mFactors; }
            set { this.mFactors = value; }
        }


        #endregion
        
        #region Private Methods

        /// <summary>
        /// Allocates fresh arrays and fills each slot by its Units index. A factor of 1.0 passes
        /// the value through ApplyFactor unchanged, and several slots carry the placeholder title
        /// "NA".
        /// </summary>
        private void LoadDefaults()
        {
            mTitles = new string[MaxUnits];
            mFactors = new float[MaxUnits];

            // In
            this.mTitles[(int)Units.In] = "in";
            this.mFactors[(int)Units.In] = 1.0f;

            // Ft
            this.mTitles[(int)Units.Ft] = "ft";
            this.mFactors[(int)Units.Ft] = 1.0f;

            // InH
            this.mTitles[(int)Units.InH] = "in/h";
            this.mFactors[(int)Units.InH] = 1.0f;

            // FtSq
            this.mTitles[(int)Units.FtSq] = "sqft";
            this.mFactors[(int)Units.FtSq] = 1.0f;

            // NA
            this.mTitles[(int)Units.Na] = "NA";
            this.mFactors[(int)Units.Na] = 1.0f;

            // NA
            this.mTitles[(int)Units.Na2] = "NA";
            this.mFactors[(int)Units.Na2] = 1.0f;

            // Gal
            this.mTitles[(int)Units.Gal] = "gal";
            this.mFactors[(int)Units.Gal] = 1.0f;

            // MMG
            this.mTitles[(int)Units.Mmg] = "MG";
            this.mFactors[(int)Units.Mmg] = 1.0f;

            // NA3
            this.mTitles[(int)Units.Na3] = "NA";
            // With this factor, ApplyFactor multiplies by one million; for example 0.25 becomes
            // 250000, and RemoveFactor divides it back.
            this.mFactors[(int)Units.Na3] = 1000000.0f;

            // Fps
            this.mTitles[(int)Units.Fps] = "fps";
            this.mFactors[(int)Units.Fps] = 1.0f;

            // NA
            this.mTitles[(int)Units.Na4] = "NA";
            this.mFactors[(int)Units.Na4] = 1.0f;

            // NA
            this.mTitles[(int)Units.Na5] = "NA";
            this.mFactors[(int)Units.Na5] = 1.0f;

            // Mgd
            this.mTitles[(int)Units.Mgd] = "MGD";
            this.mFactors[(int)Units.Mgd] = 1.0f;

            // Gpm
            this.mTitles[(int)Units.Gpm] = "gpm";
            this.mFactors[(int)Units.Gpm] = 1.0f;

            // Mg
            this.mTitles[(int)Units.Mg] = "mg";
            this.mFactors[(int)Units.Mg] = 1.0f;

            // Sec
            this.mTitles[(int)Units.Sec] = "sec";
            this.mFactors[(int)Units.Sec] = 1.0f;

            // NA
            this.mTitles[(int)Units.Na6] = "NA";
            this.mFactors[(int)Units.Na6] = 1.0f;

            // NA
            this.mTitles[(int)Units.Na7] = "NA";
            this.mFactors[(int)Units.Na7] = 1.0f;

            // C
            this.mTitles[(int)Units.C] = "F";
            // 9800 is a selector code, not a multiplier. It is the value the temperature branches
            // of ApplyFactor and RemoveFactor treat as leaving a reading in °F, and the value
            // static GetFactor returns for "F".
            this.mFactors[(int)Units.C] = 9800.0f;

            // Cnt
            this.mTitles[(int)Units.Cnt] = "cnt";
            this.mFactors[(int)Units.Cnt] = 1.0f;

            // NA
            this.mTitles[(int)Units.Na8] = "NA";
            this.mFactors[(int)Units.Na8] = 1.0f;

            // In3
            this.mTitles[(int)Units.In3] = "NA"; ;
            // A zero factor makes ApplyFactor's multiply path return 0, while RemoveFactor skips
            // its division and returns the value unchanged. This holds for this slot and the next
            // two.
            this.mFactors[(int)Units.In3] = 0f;

            // Ft3
            this.mTitles[(int)Units.Ft3] = "NA";
            this.mFactors[(int)Units.Ft3] = 0f;

            //Gal2
            this.mTitles[(int)Units.Gal2] = "NA";
            this.mFactors[(int)Units.Gal2] = 0f;

            // TG
            this.mTitles[(int)Units.TG] = "TG";
            this.mFactors[(int)Units.TG] = 1.0f;

            // InM
            this.mTitles[(int)Units.InM] = "in/m";
            this.mFactors[(int)Units.InM] = 1.0f;

            // MMB
            this.mTitles[(int)Units.Mmb] = "mm/V";
            // Matches the factor static GetFactor returns for "mmV".
            this.mFactors[(int)Units.Mmb] = 1.0E6f;

            //V
            this.mTitles[(int)Units.V] = "V";
            this.mFactors[(int)Units.V] = 1.0f;

            // None
            this.mTitles[(int)Units.None] = "";
            // Empty title, so GetValueString ends with a trailing space after the number.
            this.mFactors[(int)Units.None] = 1;

            // Gpd
            this.mTitles[(int)Units.Gpd] = "gpd";
            this.mFactors[(int)Units.Gpd] = 1.0f;

            // In Prs
            this.mTitles[(int)Units.InPrs] = "in";
            this.mFactors[(int)Units.InPrs] = 1.0f;

            // Psi
            this.mTitles[(int)Units.Psi] = "PSI";
            this.mFactors[(int)Units.Psi] = 1.0f;

            // InH2o
            this.mTitles[(int)Units.InH2o] = "in";
            this.mFactors[(int)Units.InH2o] = 1.0f;

            // V
            this.mTitles[(int)Units.V2] = "";
            this.mFactors[(int)Units.V2] = 1.0f;

            // #
            this.mTitles[(int)Units.NumberSign] = "#";
            this.mFactors[(int)Units.NumberSign] = 1.0f;

            // *
            this.mTitles[(int)Units.Star] = "";
            this.mFactors[(int)Units.Star] = 1.0f;

            // MMGD
            this.mTitles[(int)Units.Mmgd] = "MGD";
            this.mFactors[(int)Units.Mmgd] = 1.0f;

            // In2
            this.mTitles[(int)Units.In2] = "in";
            this.mFactors[(int)Units.In2] = 1.0f;

            // Pct
            this.mTitles[(int)Units.Pct] = "%";
            this.mFactors[(int)Units.Pct] = 1.0f;

            // DB
            this.mTitles[(int)Units.Db] = "dB";
            this.mFactors[(int)Units.Db] = 1.0f;

            // UV
            this.mTitles[(int)Units.Uv] = "µV";
            this.mFactors[(int)Units.Uv] = 1.0f;

            // Cnt
            this.mTitles[(int)Units.Cnt2] = "#";
            this.mFactors[(int)Units.Cnt2] = 1.0f;

            // NA
            this.mTitles[(int)Units.Na10] = "";
            this.mFactors[(int)Units.Na10] = 1.0f;
        }

        #endregion
        
        #region Public Methods

        /// <summary>
        /// Returns an empty string when the titles array is null or the index fails the bound test
        /// below. A null entry from a database load comes back as null.
        /// </summary>
        public string GetTitle(Units unitsType)
        {
            string ret = string.Empty;

            if(this.mTitles != null)
            {
                int index = (int)unitsType;

                // Only indices below Length - 1 are read: with 43 slots that is 0 through 41, and
                // any higher index gives the empty string.
                if (index < this.mTitles.Length - 1)
                {
                    ret = this.mTitles[index];
                }
            }

            return ret;
        }

        /// <summary>
        /// Same bound rule as GetTitle, but the fallback is 1.0, so an out-of-range or missing unit
        /// leaves values unscaled.
        /// </summary>
        public float GetFactor(Units unitsType)
        {
            float ret = 1.0f;

            if(this.mFactors != null)
            {
                int index = (int)unitsType;

                if (index < this.mFactors.Length - 1)
                {
                    ret = this.mFactors[index];
                }
            }

            return ret;
        }

        /// <summary>
        /// Maps a title string to a factor relative to the base unit of its group. Matching is
        /// case-sensitive, and any title not listed, including null, gives 1.0. For example "mm"
        /// gives 25.4, so 2 in becomes 50.8 mm.
        /// </summary>
        public static float GetFactor(string title)
        {
            //The value of factor returned is encoded in the string.

            float factor = 1.0f;

            switch (title)
            {
                case "in":
                    break;
                case "ft":
                    // 1/12, so 6 in times 0.08333 gives about 0.5 ft.
                    factor = 0.08333f;
                    break;
                case "m":
                    factor = 0.0254f;
                    break;
                case "cm":
                    factor = 2.54f;
                    break;
                case "mm":
                    factor = 25.4f;
                    break;
                case "ft2":
                    break;
                case "m2":
                    factor = 0.092903f;
                    break;
                case "cm2":
                    factor = 929.0304f;
                    break;
                case "ft3":
                    factor = 133680.0f;
                    break;
                case "m3":
                    factor = 3785.4f;
                    break;
                case "gal":
                    factor = 1000000.0f;
                    break;
                case "kgal":
                    factor = 1000.0f;
                    break;
                case "mg":
                    factor = 86400.0f;
                    break;
                case "l":
                    factor = 3785400.0f;
                    break;
                case "Ml":
                case "Tl":
                    factor = 3.7854f;
                    break;
                case "fps":
                    break;
                case "msec":
                case "m/s":
                    factor = .3048f;
                    break;
                case "mms":
                    factor = 304.8f;
                    break;
                // Titles with no assignment of their own, such as "in", "ft2", "MGD", "V" and
                // "psi", keep the starting factor of 1.0.
                case "cfs": //cfs=cfh=cfd
                    factor = 1.547232f;
                    break;
                case "cfh":
                    factor = 5570.0376f;
                    break;
                case "cfd":
                    factor = 133680.9f;
                    break;
                case "cms":
                    factor = 0.043813f;
                    break;
                case "cmh":
                    factor = 157.72676f;
                    break;
                case "cmd":
                    factor = 3785.4421f;
                    break;
                case "gps":
                    factor = 11.574074f;
                    break;
                case "gpm":
                    factor = 694.44446f;
                    break;
                case "gph":
                    factor = 41666.668f;
                    break;
                case "l/s":
                    factor = 43.81134f;
                    break;
                case "l/d":
                    factor = 3785300.0f;
                    break;
                case "ml/d":
                    factor = 3.785f;
                    break;
                case "MGD":
                    break;
                case "F":
                    // The three temperature titles return the selector codes 9800, 9801 and 9802,
                    // which ApplyFactor and RemoveFactor read as "no change", "°F to °C" and "°F
                    // to K".
                    factor = 9800.0f;
                    break;
                case "C":
                    factor = 9801.0f;
                    break;
                case "K":
                    factor = 9802.0f;
                    break;
                case "mmV":
                    factor = 1000000.0f;
                    break;
                case "mV":
                    factor = 1000.0f;
                    break;
                case "V":
                    break;
                case "%":
                    break;
                case "dB":
                    break;
                case "mbar":
                    factor = 68.9655f;  //14.5038 psi / 1 bar
                    break;
                case "atmo":
                    factor = 0.0680400f;
                    break;
                case "psi":
                    break;
                case "sec":
                    break;
                case "cnt":
                    break;
                case "in/h":
                    factor = 3600.0f;
                    break;
                case "mm/h":
                    factor = 25.4f;
                    break;
                default:
                    factor = 1.0f;
                    break;
            }

            return factor;
        }

        /// <summary>
        /// Maps a title string to its measurement group, not to a specific unit slot. Unknown
        /// titles, null, and the pressure and time titles all give Units.None.
        /// </summary>
        public static Units GetUnits(string title)
        {
            //The Units enum type is encoded in the string.

            Units units = Units.None;

            switch (title)
            {
                //Depth Types
                case "in":
                case "ft":
                case "m":
                case "cm":
                case "mm":
                    units = Units.Depth;
                    break;
                //Velocity Types
                case "fps":
                case "msec":
                case "m/s":
                case "mms":
                case "in/h":
                case "mm/h":
                    units = Units.Velocity;
                    break;
                //Quantity Types
                case "MGD":
                case "cfs": //cfs=cfh=cfd
                case "cms":
                case "cmh":
                case "cmd":
                case "gps":
                case "gpm":
                case "gph":
                case "l/s":
                case "l/d":
                case "ml/d":
                case "cfh":
                case "cfd":
                    units = Units.Quantity;
                    break;
                //Area Types
                case "ft2":
                case "m2":
                case "cm2":
                    units = Units.Area;
                    break;
                //Volume types Gallons
                case "ft3":
                case "m3":
                case "gal":
                case "kgal":
                case "l":
                case "Ml":
                    units = Units.VolumeGallons;
                    break;
                //Volume types in million gal
                case "mg":
                    units = Units.VolumeMillionGallons;
                    break;
                //Volume types in thousand gal
                case "tg":
                // Both cases of the thousand-gallon titles are listed because the switch compares
                // case-sensitively.
                case "TG":
                case "tl":
                case "Tl":
                case "TL":
                    units = Units.VolumeThousandGallons;
                    break;
                //Temperature Types
                case "F":
                case "C":
                case "K":
                    units = Units.Temperature;
                    break;
                //Voltage Types
                case "mmV":
                case "mV":
                case "V":
                    units = Units.Voltage;
                    break;
                //Percentage Types
                case "%":
                    units = Units.Percent;
                    break;
                //Decibel Types
                case "dB":
                    units = Units.Decibels;
                    break;
                //Count Types
                case "cnt":
                    units = Units.Counts;
                    break;
                //Pressure Types
                case "psi":
                // Pressure titles and "sec" fall through into the default case, so they are
                // grouped with unknown titles as Units.None.
                case "mbar":
                case "atmo":
                //Time Types
                case "sec":
                default:
                    units = Units.None;
                    break;
            }

            return units;
        }

        #endregion
        
        #region Public Static Methods

        /// <summary>
        /// For example 212 °F gives (212 - 32) / 1.8 = 100 °C; ConvertCtoF is the inverse.
        /// </summary>
        public static float ConvertFtoC(float temperatureF)
        {
            return (temperatureF - 32) / 1.8f;
        }

        public static float ConvertCtoF(float temperatureC)
        {
            float temperatureF = temperatureC * 1.8f;
            temperatureF += 32;

            return temperatureF;
        }

        /// <summary>
        /// Adds 459.67 to go from Fahrenheit to Rankine, then divides by 1.8. For example 32 °F
        /// gives 491.67 / 1.8 = 273.15 K; ConvertKtoF undoes both steps in reverse order.
        /// </summary>
        public static float ConvertFtoK(float temperatureF)
        {
            float temperatureK = (temperatureF + 459.67f);
            temperatureK /= 1.8f;

            return temperatureK;
        }

        public static float ConvertKtoF(float temperatureK)
        {
            float temperatureF = temperatureK * 1.8f;
            temperatureF -= 459.67f;

            return temperatureF;
        }

        #endregion
        
        #region Public Methods

        /// <summary>
        /// Converts a stored base value into the display unit of the given slot. Values below zero
        /// or above MaxUnits are rejected with ArgumentOutOfRangeException, and the factors array
        /// must not be null.
        /// </summary>
        public float ApplyFactor(float baseValue, Units type)
        {
            float ret = baseValue;

            // Validate the type
            if (((int)type < 0) || ((int)type > MaxUnits))
            {
                throw new ArgumentOutOfRangeException("UnitsType", type, "Invalid units type");
            }

            // Get the conversion factor
            float factor = 1.0f;

            switch (type)
            {
                // Time factors are divisors: a factor of 60 turns 120 into 2. A zero factor leaves
                // the value unchanged instead of dividing by zero.
                case Units.Time:
                    // Divide for Time
                    factor = mFactors[(int)type];

                    if (factor != 0.0f)
                    {
                        ret /= factor;
                    }
                    break;
                case Units.Temperature:
                    // The stored float is truncated to int and used as a code. 9801 converts °F to
                    // °C, 9802 converts °F to K, and 9800 or any other value leaves the reading as
                    // it was.
                    int tempTableFactor = (int)mFactors[(int)type];

                    switch (tempTableFactor)
                    {
                        case 9800:
                            break;
                        case 9801:
                            ret = ConvertFtoC(baseValue);
                            break;
                        case 9802:
                            ret = ConvertFtoK(baseValue);
                            break;
                        default:
                            break;
                    }
                    break;
                // For example a factor of 25.4 turns 2.0 into 50.8.
                default:
                    // All others multiply
                    factor = mFactors[(int)type];
                    ret *= factor;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Inverse of ApplyFactor: takes a display value back to the base unit. It uses the same
        /// range check and the same slot. Apart from float rounding, ApplyFactor followed by
        /// RemoveFactor returns the original value for any non-zero factor.
        /// </summary>
        public float RemoveFactor(float baseValue, Units type)
        {
            float ret = baseValue;

            // Validate the type
            if (((int)type < 0) || ((int)type > MaxUnits))
            {
                throw new ArgumentOutOfRangeException("UnitsType", type, "Invalid units type");
            }

            // Get the conversion factor
            float factor = 1.0f;

            switch (type)
            {
                // Multiplies where ApplyFactor divides. A zero factor here yields 0, while
                // ApplyFactor left the value unchanged.
                case Units.Time:
                    // Multiply for Time
                    factor = mFactors[(int)type];
                    ret *= factor;
                    break;
                // Same codes as ApplyFactor, run in the opposite direction: 9801 reads the value
                // as °C and 9802 as K, and both return °F.
                case Units.Temperature:
                    int tempTableFactor = (int)mFactors[(int)type];

                    switch (tempTableFactor)
                    {
                        case 9800:
                            break;
                        case 9801:
                            ret = ConvertCtoF(baseValue);
                            break;
                        case 9802:
                            ret = ConvertKtoF(baseValue);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    // All others divide
                    factor = mFactors[(int)type];

                    // The zero check mirrors the Time branch of ApplyFactor. Without it, a zero
                    // factor would give infinity or NaN.
                    if (factor != 0.0f)
                    {
                        ret /= factor;
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Uses two decimal places by default.
        /// </summary>
        public string GetValueString(Units type, string name, float val)
        {
            return GetValueString(type, name, val, "F2");
        }

        /// <summary>
        /// Builds "name: value title" with the value already converted by ApplyFactor. For example
        /// name "Depth", value 2.5, factor 1.0 and title "in" give "Depth: 2.50 in".
        /// </summary>
        public string GetValueString(Units type, string name, float val, string format)
        {
            // Get the conversion factor and title
            string title = GetTitle(type);
            float value = ApplyFactor(val, type);

            string ret = string.Empty;

            // Time values ignore the format argument and use the float's default string form.
            if (type != Units.Time)
            {
                ret = string.Format("{0}: {1}", name, value.ToString(format));
            }
            else
            {
                ret = string.Format("{0}: {1}", name, value.ToString());
            }

            // A space is added whenever the title is not null, so an empty title still leaves a
            // trailing space.
            if (title != null)
            {
                ret += " ";
                ret += title;
            }

            return ret;
        }

        /// <summary>
        /// Classifies a system variable into a Units group such as Quantity or Depth. Any variable
        /// not listed returns Units.None, which callers can pass straight on to ApplyFactor or
        /// GetTitle.
        /// </summary>
        public Units GetUnitsType(SystemVariable type)
        {
            Units retType = Units.None;

            // The groups here must be kept in step with GetUnitsInformation.
            // UnadjustedPressureDepth is in the depth group here but has no case there, so it gets
            // factor 1.0 and an empty title from that method.
            switch (type)
            {
                case SystemVariable.Flow:
                case SystemVariable.QThreshold:
                case SystemVariable.QManning:
                case SystemVariable.QColebrookWhite:
                case SystemVariable.QFlume:
                case SystemVariable.QWeir:
                case SystemVariable.QLookup:
                case SystemVariable.QContinuity:
                case SystemVariable.QMLI_AVG:
                case SystemVariable.QPumpOut:
                case SystemVariable.QWetWellIn:
                    retType = Units.Quantity;
                    break;
                case SystemVariable.RawVelocity:
                case SystemVariable.Velocity:
                    retType = Units.Velocity;
                    break;
                case SystemVariable.SystemDepth:
            	case SystemVariable.UltrasonicDepth:
            	case SystemVariable.PressureDepth:
                case SystemVariable.UltrasonicRange0:
                case SystemVariable.UltrasonicRange1:
                case SystemVariable.UltrasonicRange2:
                case SystemVariable.UltrasonicRange3:
            	case SystemVariable.ArbitratedUltrasonicRange:
            	case SystemVariable.DMLI_AVG:
                case SystemVariable.UnadjustedPressureDepth:
                case SystemVariable.DThreshold:
                case SystemVariable.UltPrsDiff:
                    retType = Units.Depth;
                    break;
                case SystemVariable.RainIntensity:
                case SystemVariable.CurrentRain:
                    retType = Units.Rain;
                    break;
                case SystemVariable.BatteryVoltage:
                case SystemVariable.RadioBatteryVoltage:
                    retType = Units.BatteryVoltage;
                    break;
                case SystemVariable.UltrasonicTemperature:
                case SystemVariable.PressureTemperature:
                    retType = Units.Temperature;
                    break;
                case SystemVariable.SampleRate:
                case SystemVariable.MeasureCycleTime:
                    retType = Units.Time;
                    break;
                case SystemVariable.Volume:
                    retType = Units.VolumeGallons;
                    break;
            }

            return retType;
        }

        /// <summary>
        /// Returns the factor and title of one fixed representative slot per group, read directly
        /// from the arrays without GetTitle's bound check. Both arrays must therefore be non-null
        /// and long enough.
        /// </summary>
        public void GetUnitsInformation(SystemVariable type, ref float factor, ref string title)
        {
            // Both outputs are reset first, so the caller always receives defined values, whatever
            // it passed in.
            title = string.Empty;
            factor = 1.0f;

            switch (type)
            {
                case SystemVariable.Flow:
                case SystemVariable.QThreshold:
                case SystemVariable.QManning:
                case SystemVariable.QColebrookWhite:
                case SystemVariable.QFlume:
                case SystemVariable.QWeir:
                case SystemVariable.QLookup:
                case SystemVariable.QContinuity:
                case SystemVariable.QMLI_AVG:
                case SystemVariable.QPumpOut:
                case SystemVariable.QWetWellIn:
                    // Every flow-type variable shares the Mgd slot, so changing that slot's factor
                    // rescales every one of them at once.
                    factor = this.mFactors[(int)Units.Mgd];
                    title = this.mTitles[(int)Units.Mgd];
                    break;
                case SystemVariable.RawVelocity:
                case SystemVariable.Velocity:
                    factor = this.mFactors[(int)Units.Fps];
                    title = this.mTitles[(int)Units.Fps];
                    break;
                case SystemVariable.SystemDepth:
            	case SystemVariable.UltrasonicDepth:
            	case SystemVariable.PressureDepth:
            	case SystemVariable.UltrasonicRange0:
            	case SystemVariable.UltrasonicRange1:
            	case SystemVariable.UltrasonicRange2:
            	case SystemVariable.UltrasonicRange3:
            	case SystemVariable.ArbitratedUltrasonicRange:
            	case SystemVariable.DMLI_AVG:
            	case SystemVariable.DThreshold:
            	case SystemVariable.UltPrsDiff:
                    factor = this.mFactors[(int)Units.In];
                    title = this.mTitles[(int)Units.In];
                    break;
                case SystemVariable.RainIntensity:
                case SystemVariable.CurrentRain:
                    factor = this.mFactors[(int)Units.InH2o];
                    title = this.mTitles[(int)Units.InH2o];
                    break;
                case SystemVariable.BatteryVoltage:
                case SystemVariable.RadioBatteryVoltage:
                    factor = this.mFactors[(int)Units.V];
                    title = this.mTitles[(int)Units.V];
                    break;
                case SystemVariable.UltrasonicTemperature:
                case SystemVariable.PressureTemperature:
                    factor = this.mFactors[(int)Units.C];
                    title = this.mTitles[(int)Units.C];
                    break;
                case SystemVariable.SampleRate:
                case SystemVariable.MeasureCycleTime:
                    factor = this.mFactors[(int)Units.Sec];
                    title = this.mTitles[(int)Units.Sec];
                    break;
                case SystemVariable.Volume:
                    factor = this.mFactors[(int)Units.Gal];
                    title = this.mTitles[(int)Units.Gal];
                    break;
                // Unlisted variables get factor 1.0 and an empty title, so their values are shown
                // unscaled and unlabelled.
                default:
                    factor = 1.0f;
                    title = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Reads one title column for a unit index from the Units table. A null connection throws
        /// ArgumentNullException. Any other failure, including a closed connection, is written to
        /// the debug output and returns null, as does a missing row.
        /// </summary>
        public string GetUnitsTitle(OleDbConnection conn, Units unitType, UnitsTitle titleType)
        {
            string ret = null;

            if (conn == null)
            {
                throw new ArgumentNullException("conn", "GetUnitsTitle: connection cannot be null");
            }

            OleDbDataReader rdr = null;

            try
            {
                // ShortTitle is the fallback when titleType matches none of the three cases.
                string column = "ShortTitle";

                switch (titleType)
                {
                    case UnitsTitle.Short:
                        column = "ShortTitle";
                        break;
                    case UnitsTitle.Medium:
                        column = "MediumTitle";
                        break;
                    case UnitsTitle.Long:
                        column = "LongTitle";
                        break;
                }

                // The column name comes only from the fixed choices above and the index from the
                // enum's integer value. Only the first row returned is read.
                string cmdText = string.Format("SELECT {0} FROM Units WHERE UnitIndex={1}", column, (int)unitType);
                OleDbCommand cmd = new OleDbCommand(cmdText, conn);

                rdr = cmd.ExecuteReader();

                if (rdr.Read())
                {
                    ret = rdr[column].ToString();
                }

                rdr.Close();
            }
            catch (OleDbException e)
            {
                Debug.WriteLine(e.Message);
            }
            catch (System.Exception e)
            {
                Debug.WriteLine(e.Message);
            }
            finally
            {
                // Closing again after the Close in the try block is harmless, and this call also
                // covers the path where an exception skipped it.
                if (rdr != null) rdr.Close();
            }

            return ret;
        }

        /// <summary>
        /// Reads the Factor column for a unit index. A missing row or any failure returns 1.0, so a
        /// bad slot passes values through unscaled; errors go to the console rather than the debug
        /// output.
        /// </summary>
        public float GetUnitsFactor(OleDbConnection conn, Units type)
        {
            float ret = 1.0f;

            if (conn == null)
            {
                throw new ArgumentNullException("conn", "GetUnitsFactor: connection cannot be null");
            }

            OleDbDataReader rdr = null;

            try
            {
                string cmdText = "SELECT Factor FROM Units WHERE UnitIndex=" + ((int)type).ToString();
                OleDbCommand cmd = new OleDbCommand(cmdText, conn);

                rdr = cmd.ExecuteReader();

                if (rdr.Read())
                {
                    // A NULL Factor value makes Convert.ToSingle throw InvalidCastException. The
                    // general catch below handles it, and the method returns 1.0.
                    ret = Convert.ToSingle(rdr["Factor"]);
                }

                rdr.Close();
            }
            catch (OleDbException e)
            {
                Console.WriteLine(e.Message);
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                if (rdr != null) rdr.Close();
            }

            return ret;
        }

        #endregion
    }
}
