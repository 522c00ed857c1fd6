/*
 * Describes one archived location by its name and creation time, with lists of binary and CSV file
 * names and a confirmation flag. The file lists are created with each instance and exposed only
 * through getters, so callers fill or clear them in place instead of replacing them. Two instances
 * are equal when their location names match.
 */
using System;
using System.Collections;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Container class to hold lists of file names stored 
    /// in an archived location.
    /// </summary>
    public class ArchiveLocation
    {
        /// <summary>
        /// Set to the current local time when the parameterless constructor is used. The other
        /// constructor overwrites it with the given timestamp.
        /// </summary>
        private DateTime createdAt = DateTime.Now;
        private string locationName = null;
        private ArrayList binFiles = new ArrayList();
        private ArrayList csvFiles = new ArrayList();
        private bool confirmation = false;

        public ArchiveLocation(DateTime timestamp, string locName)
        {
            createdAt = timestamp;
            locationName = locName;
        }

        public ArchiveLocation()
        {
            // default constructor
        }

        public DateTime CreatedAt
        {
            get { return createdAt; }
            set { createdAt = value; }
        }

        public string LocationName
        {
            get { return locationName; }
            set { locationName = value; }
        }

        public ArrayList BinFiles
        {
            get { return binFiles; }
        }

        public ArrayList CsvFiles
        {
            get { return csvFiles; }
        }

        public bool Confirmation
        {
            get { return confirmation; }
            set { confirmation = value; }
        }

        public override bool Equals(object obj)
        {
            bool b = false;
            if (obj != null)
            {
                ArchiveLocation al = (ArchiveLocation)obj;
                // Compares the strings by value, so two null names also count as equal.
                // Timestamps, file lists and the flag are ignored.
                if (al.LocationName == this.locationName)
                {
                    b = true;
                }
            }
            return b;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
