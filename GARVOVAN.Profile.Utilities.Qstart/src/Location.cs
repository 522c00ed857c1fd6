/*
 * Pairs a location name with a configuration file path. Equality and hashing look only at the
 * name, so two instances with different files count as the same location in lists, sets or
 * dictionary keys.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
  public  class Location
  {
    #region Fields
    #endregion //Fields

    #region Constructor
    public Location()
    {
    }

    public Location(string name, string file)
    {
      LocationName = name;
      ConfigFile = file;
    }
    #endregion //Constructor

    #region Public Properties
    public string LocationName { get; set; }
    public string ConfigFile { get; set; }
    #endregion //Public Properties

    #region Public Methods

    /// <summary>
    /// Returns false for null or DBNull. Otherwise it compares LocationName alone, ignoring
    /// ConfigFile.
    /// </summary>
    public override bool Equals(object obj)
    {
      bool rValue = false;
      if ( obj != null && obj != System.DBNull.Value )
      {
        Location obj_inst = (Location)obj;
        if ( obj_inst.LocationName == LocationName )
        {
          rValue = true;
        }
      }
      return rValue;
    }

    public override int GetHashCode()
    {
      // hash on LocationName, the same value Equals compares
      return LocationName == null ? 0 : LocationName.GetHashCode();
    }
  #endregion //Public Methods
  }

}
