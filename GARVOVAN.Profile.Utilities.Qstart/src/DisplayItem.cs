namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// This is a Description and Value pairing used to display certain information
    /// </summary>
    public class DisplayItem
    {
        public string Description { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// Not read or set anywhere in the report printing here.
        /// </summary>
        public bool DisplaySelected { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="desc"></param>
        /// <param name="val"></param>
        public DisplayItem(string desc, string val)
        {
            Description = desc;
            Value = val;
        }

        /// <summary>
        /// Consturctor
        /// </summary>
        /// <param name="desc"></param>
        /// <param name="obj"></param>
        public DisplayItem(string desc, object obj)
        {
            Description = desc;
            if(obj != null)
            {
                Value = obj.ToString();
            }
        }
    }
}
