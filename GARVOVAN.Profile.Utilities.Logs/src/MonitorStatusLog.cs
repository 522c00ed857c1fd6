/*
 * Records a monitor's status at a location and time in a form XmlSerializer can write and read
 * back. One constructor stores a single MonitorStatus object. The other stores timing, unit,
 * communication-unit and TCP/IP modem readings, turning each DateTime array into strings through
 * Log.DateToString. System variables, sorted lists that cannot be serialized directly, are
 * flattened by SetSysVarsList into "index,key,value" strings, and GetAccuYappSysVars rebuilds
 * SystemVariables objects from those strings. Call SetSysVarsList or the long constructor before
 * GetAccuYappSysVars, or set AccuYappSysVarsList directly.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Xml.Serialization;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
    // include this class and derived classes so XmlSerializer knows about it
    [XmlInclude(typeof(MonitorStatus))]
    public class MonitorStatusLog : Log
    {
        /// <summary>
        /// Set only by the three-argument constructor or the property; the long constructor leaves
        /// it null.
        /// </summary>
        private MonitorStatus yappMonitorStatus;

        /// <summary>
        /// The four time arrays hold strings from Log.DateToString, so readers must convert them
        /// back to DateTime themselves.
        /// </summary>
        private string[] accuYappHostTime;
        private string[] accuYappMonTime;
        private string[] accuYappDataStartTime;
        private string[] accuYappDataEndTime;
        private UnitParameters[] accuYappUnitParams;
        private CommUnitParameters accuYappCommUnitParams;
        private bool accuYappTcpIpModemPresent;
        private float accuYappTcpIpBatteryVoltage;
        private float accuYappTcpIpSignalStrength;

        /// <summary>
        /// Each entry is a string "i,key,value", where i is the position of the SystemVariables
        /// object in the source array; for example "1,12,3.5" means key 12 with value 3.5 in the
        /// second object.
        /// </summary>
        private ArrayList accuYappSysVarsList;  // used for serializing

        #region Constructor

        // needed by XmlSerializer
        public MonitorStatusLog()
        {
        }

        /// <summary>
        /// This constructor fills only the MonitorStatus; every accuYapp field keeps its default.
        /// </summary>
        public MonitorStatusLog(string locationName, DateTime dateTime, MonitorStatus status)
            : base(locationName, dateTime)
        {
            yappMonitorStatus = status;
        }

        /// <summary>
        /// Every DateTime array must be non-null, since each loop reads its Length; vars may be
        /// null and then leaves the system variable list null.
        /// </summary>
        public MonitorStatusLog(string locationName, DateTime dateTime, SystemVariables[] vars,
            DateTime[] hostTime, DateTime[] monTime, DateTime[] dataStartTime, DateTime[] dataEndTime,
            UnitParameters[] unitParams, CommUnitParameters commUnitParams,
            bool tcpIpModemPresent, float tcpIpBatteryVoltage, float tcpIpSignalStrength)
            // note that dateTime is the host time
            : base(locationName, dateTime)
        {
            SetSysVarsList(vars);

            // make an array of strings out of the array of DateTimes as the xml serializer seems to always make seconds = 0
            accuYappHostTime = new string[hostTime.Length];
            for (int i = 0; i < hostTime.Length; i++)
            {
                accuYappHostTime[i] = Log.DateToString(hostTime[i]);
            }

            // make an array of strings out of the array of DateTimes as the xml serializer seems to always make seconds = 0
            accuYappMonTime = new string[monTime.Length];
            for (int i = 0; i < monTime.Length; i++)
            {
                accuYappMonTime[i] = Log.DateToString(monTime[i]);
            }

            // make an array of strings out of the array of DateTimes as the xml serializer seems to always make seconds = 0
            accuYappDataStartTime = new string[dataStartTime.Length];
            for (int i = 0; i < dataStartTime.Length; i++)
            {
                accuYappDataStartTime[i] = Log.DateToString(dataStartTime[i]);
            }

            // make an array of strings out of the array of DateTimes as the xml serializer seems to always make seconds = 0
            accuYappDataEndTime = new string[dataEndTime.Length];
            for (int i = 0; i < dataEndTime.Length; i++)
            {
                accuYappDataEndTime[i] = Log.DateToString(dataEndTime[i]);
            }

            // The unit parameter array and the comm unit object are stored by reference, not
            // copied.
            accuYappUnitParams = unitParams;
            accuYappCommUnitParams = commUnitParams;
            accuYappTcpIpModemPresent = tcpIpModemPresent;
            accuYappTcpIpBatteryVoltage = tcpIpBatteryVoltage;
            accuYappTcpIpSignalStrength = tcpIpSignalStrength;
        }

        #endregion

        #region Properties

        public MonitorStatus YappMonitorStatus
        {
            set
            {
                yappMonitorStatus = value;
            }

            get
            {
                return yappMonitorStatus;
            }
        }

        /// <summary>
        /// This is the serialized form of the system variables; XmlSerializer reads and writes it
        /// through this property.
        /// </summary>
        public ArrayList AccuYappSysVarsList
        {
            set
            {
                accuYappSysVarsList = value;
            }

            get
            {
                return accuYappSysVarsList;
            }
        }

        public string[] AccuYappHostTime
        {
            set
            {
                accuYappHostTime = value;
            }

            get
            {
                return accuYappHostTime;
            }
        }

        public string[] AccuYappMonTime
        {
            set
            {
                accuYappMonTime = value;
            }

            get
            {
                return accuYappMonTime;
            }
        }

        public string[] AccuYappDataStartTime
        {
            set
            {
                accuYappDataStartTime = value;
            }

            get
            {
                return accuYappDataStartTime;
            }
        }

        public string[] AccuYappDataEndTime
        {
            set
            {
                accuYappDataEndTime = value;
            }

            get
            {
                return accuYappDataEndTime;
            }
        }

        public UnitParameters[] AccuYappUnitParams
        {
            set
            {
                accuYappUnitParams = value;
            }

            get
            {
                return accuYappUnitParams;
            }
        }

        public CommUnitParameters AccuYappCommUnitParams
        {
            set
            {
                accuYappCommUnitParams = value;
            }

            get
            {
                return accuYappCommUnitParams;
            }
        }

        public bool AccuYappTcpIpModemPresent
        {
            set
            {
                accuYappTcpIpModemPresent = value;
            }

            get
            {
                return accuYappTcpIpModemPresent;
            }
        }

        public float AccuYappTcpIpBatteryVoltage
        {
            set
            {
                accuYappTcpIpBatteryVoltage = value;
            }

            get
            {
                return accuYappTcpIpBatteryVoltage;
            }
        }

        public float AccuYappTcpIpSignalStrength
        {
            set
            {
                accuYappTcpIpSignalStrength = value;
            }

            get
            {
                return accuYappTcpIpSignalStrength;
            }
        }

        /// <summary>
        /// Parses each stored string back into a key and a value and groups them by the leading
        /// index: 0 goes to the first sorted list and 1 to the second. It returns a two-element
        /// array when both groups exist, one element when only index 0 exists, and null when the
        /// list is null, empty, or holds only index 1 entries.
        /// </summary>
        public SystemVariables[] GetAccuYappSysVars()
        {
            SystemVariables[] accuYappSysVars = null;
            try
            {
                // create an array of SysVarsList objects out of the ArrayList
                if (accuYappSysVarsList != null)
                {
                    SortedList accuSysVarsList = null;
                    SortedList yappSysVarsList = null;

                    // Every element is cast to string, so a non-string entry in the list throws
                    // InvalidCastException, which is wrapped below.
                    foreach (Object obj in accuYappSysVarsList)
                    {
                        string[] array = ((string)obj).Split(new char[] { ',' });
                        // Strings that do not split into exactly three parts are skipped without
                        // error.
                        if (array.Length == 3)
                        {
                            // Parsing uses the invariant culture. Any parse failure is rethrown
                            // below as a plain Exception that carries only the message.
                            int id = Convert.ToInt32(array[0], CultureInfo.InvariantCulture);
                            int key = Convert.ToInt32(array[1], CultureInfo.InvariantCulture);
                            float value = Convert.ToSingle(array[2], CultureInfo.InvariantCulture);

                            // Only indices 0 and 1 are used; entries with any other index are
                            // dropped.
                            if (id == 0)
                            {
                                if (accuSysVarsList == null)
                                {
                                    accuSysVarsList = new SortedList();
                                }

                                // SortedList.Add throws on a duplicate key, so two entries with
                                // the same index and key abort the whole rebuild through the catch
                                // below.
                                accuSysVarsList.Add(key, value);
                            }
                            else if (id == 1)
                            {
                                if (yappSysVarsList == null)
                                {
                                    yappSysVarsList = new SortedList();
                                }

                                yappSysVarsList.Add(key, value);
                            }
                        }
                    }

                    // The index 1 group is returned only alongside an index 0 group; without one,
                    // its entries are discarded.
                    if (accuSysVarsList != null)
                    {
                        if (yappSysVarsList != null)
                        {
                            accuYappSysVars = new SystemVariables[2];
                            accuYappSysVars[0] = new SystemVariables();
                            accuYappSysVars[1] = new SystemVariables();

                            accuYappSysVars[0].SysVarsList = accuSysVarsList;
                            accuYappSysVars[1].SysVarsList = yappSysVarsList;
                        }
                        else
                        {
                            accuYappSysVars = new SystemVariables[1];
                            accuYappSysVars[0] = new SystemVariables();
                            accuYappSysVars[0].SysVarsList = accuSysVarsList;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The rethrown exception keeps only the original message, not its type or stack
                // trace.
                throw new Exception("Exception getting system variables: " + ex.Message);
            }

            return accuYappSysVars;
        }

        /// <summary>
        /// Flattens the given SystemVariables objects into strings, with the array position first,
        /// then each key and value in the sorted order of its list. A null argument leaves the list
        /// null.
        /// </summary>
        public void SetSysVarsList(SystemVariables[] accuYappSysVars)
        {
            // Clearing first means a failed or null call never leaves an earlier list in place.
            accuYappSysVarsList = null;

            // make an array of strings from the SystemVariables array as each element in it contains a sorted list
            // that can not be serialized by XmlSerializer
            if (accuYappSysVars != null)
            {
                try
                {
                    accuYappSysVarsList = new ArrayList();
                    // A null element or a null SysVarsList throws NullReferenceException, which is
                    // caught and rethrown with a prefixed message.
                    for (int i = 0; i < accuYappSysVars.Length; i++)
                    {
                        for (int j = 0; j < accuYappSysVars[i].SysVarsList.Count; j++)
                        {
                            // Keys and values are formatted with the invariant culture so that
                            // GetAccuYappSysVars, which parses with the same culture, reads back
                            // the same numbers; the keys must format as integers for that parse to
                            // succeed.
                            string value = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", i,
                                accuYappSysVars[i].SysVarsList.GetKey(j), accuYappSysVars[i].SysVarsList.GetByIndex(j));
                            accuYappSysVarsList.Add(value);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Exception setting system variables list: " + ex.Message);
                }
            }
        }

        #endregion
    }
}
