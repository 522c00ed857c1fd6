using System.Collections.Generic;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.DataProcess {
    /// Encapsulates a list of data found for an associated entity.
    /// Location, Entity, Monitoring Point and List are single value properties
    /// EntityData is unique by Location, Entity and Monitoring Point
    public class EntityData {
        /// Location parameter label
        private string location = null;

        /// Entity parameter label        
        private string entity = null;

        /// Monitoring Point
        private int monPt = 1;

        /// List containing Datapoints representing information in InfoBase
        private List<DataPoint> data = new List<DataPoint>();

        /// Type to identify what the object is
        private int type = 0;
        /// Factor to be used when converting units. Usually found in display formula entry        
        private float factor = 1;

        /// Unit the entity data is converted to
        private Units units = Units.Unlabeled;

        /// <summary>
        /// EntityData Constructor
        /// </summary>
        public EntityData(string loc, string entName, int entType, int monpt, Units unit, List<DataPoint> entData) {
            // No constructor sets the factor, so it stays 1 until assigned through the internal
            // property.
            this.location = loc;
            this.entity = entName;
            this.monPt = monpt;
            this.type = entType;
            // The caller's list is kept by reference, not copied, so later changes to it show in
            // this object.
            this.data = entData;
            this.units = unit;
        }

        /// <summary>
        /// EntityData (no list) Constructor
        /// </summary>
        public EntityData(string loc, string entName, int entType, int monpt, Units unit) {
            // Without a list argument the data keeps the empty list from its initializer, so
            // AverageQuality reads 0 until points are added.
            this.location = loc;
            this.entity = entName;
            this.monPt = monpt;
            this.type = entType;
            this.units = unit;
        }

        /// <summary>
        /// EntityData (monitoring point) Constructor
        /// </summary>
        public EntityData(string loc, string entName, int entType, int monpt, List<DataPoint> entData) {
            this.location = loc;
            this.entity = entName;
            this.monPt = monpt;
            this.type = entType;
            this.data = entData;
        }

        /// <summary>
        /// EntityData (no list and Monitoring point)
        /// </summary>
        public EntityData(string loc, string entName, int entType, int monpt) {
            // Units stay Unlabeled here and in the constructor below, as neither takes a unit.
            this.location = loc;
            this.entity = entName;
            this.type = entType;
            this.monPt = monpt;
        }

        /// <summary>
        /// EntityData Constructor
        /// </summary>
        public EntityData(string loc, string entName, int monpt) {
            // Type stays 0 with this constructor.
            this.location = loc;
            this.entity = entName;
            this.monPt = monpt;
        }

        #region Properties
        /// <summary>
        /// Location parameter label
        /// </summary>
        public string Location
        {
            get { return this.location; }
            set { location = value; }
        }

        /// <summary>
        /// Entity parameter label        
        /// </summary>
        public string Entity
        {
            get { return this.entity; }
            set { entity = value; }
        }

        /// <summary>
        /// List containing Datapoints representing information in InfoBase
        /// </summary>
        public List<DataPoint> Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        /// <summary>
        /// Type to identify what the object is
        /// </summary>
        public int Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        /// <summary>
        /// Monitoring Point
        /// </summary>
        public int MonitoringPoint
        {
            get { return this.monPt; }
            set { this.monPt = value; }
        }

        /// <summary>
        /// Gets average quality of the entity collection (train data)
        /// </summary>
        public float AverageQuality
        {
            get
            {
                // An empty list skips the division below and reports 0.
                float value = 0f;

                foreach (DataPoint tmpData in data) {
                    // Each quality is scaled so that 15 reads as 100 percent; qualities 15 and 3
                    // give 100 and 20, which average to 60.
                    value += ((float)tmpData.Quality / (float)15) * 100f;
                } if (data.Count > 0)
                    value = value / data.Count;

                return value;
            }
        }

        /// <summary>
        /// Factor to be used when converting units. Usually found in display formula entry
        /// </summary>
        internal float Factor
        {
            get { return this.factor; }
            set { this.factor = value; }
        }

		/// <summary>
		/// Unit the entity data is converted to
		/// </summary>
		public Units Units { get { return units; } set { units = value; } }
		#endregion

		/// <summary>
		/// Equals method to compare to location, entity and monitoring point
		/// </summary>
		public override bool Equals(object obj) {
			bool match = false;

            // The is check also rejects null, and instances of types derived from EntityData pass
            // it too.
            if (obj != null && obj is EntityData) {
                EntityData tmp = (EntityData)obj;

                // Strings compare by value and case-sensitively; type, units, factor and data play
                // no part in the match.
                if (tmp.Location == this.location && tmp.Entity == this.entity && tmp.MonitoringPoint == this.monPt)
                    match = true;
            }

            return match;
        }

        public override int GetHashCode() {
            unchecked {
                int hash = 17;
                hash = hash * 31 + (this.location != null ? this.location.GetHashCode() : 0);
                hash = hash * 31 + (this.entity != null ? this.entity.GetHashCode() : 0);
                hash = hash * 31 + this.monPt;
                return hash;
            }
        }
    }
}
