/*
 * Holds a location name and a file value; two Locations are equal when their names match, whatever
 * their LifFile, and the hash uses only the name so both agree.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    public class Location
    {
        string locationName;
        string lifFile;

        public Location() { }

        public Location(string name, string file)
        {
            locationName = name;
            lifFile = file;
        }

        public string LocationName
        {
            get { return locationName; }
            set { locationName = value; }
        }

        public string LifFile
        {
            get { return lifFile; }
            set { lifFile = value; }
        }

        public override bool Equals(object obj)
        {
            bool isEqual = false;

            if (obj != null)
            {
                // LifFile is ignored, and two null names compare as equal.
                if (((Location)obj).LocationName == this.locationName)
                    isEqual = true;
            }
            
            return isEqual;
        }

        public override int GetHashCode()
        {
            // A null name hashes to 0, in line with Equals treating null names as equal.
            return locationName == null ? 0 : locationName.GetHashCode();
        }
    }
}
