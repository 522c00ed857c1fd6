using GARVOVAN.Profile.Utilities.Core;
using System;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    /// <summary>
    /// A unit type with a scale factor and a display title. Instances are ordered by Type alone.
    /// </summary>
    public class Unit : IComparable
    {
        private Units type = Units.Unknown;
        private float factor = 1.0f;
        private string title = string.Empty;

        public Unit(Units unitType, float unitFactor, string unitTitle)
        {
            type = unitType;
            factor = unitFactor;
            title = unitTitle;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances when reading.
        /// </summary>
        public Unit()
        {
        }

        public Units Type
        {
            get { return type; }
            set { type = value; }
        }

        public float Factor
        {
            get { return factor; }
            set { factor = value; }
        }
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        #region Methods

        /// <summary>
        /// Compares unit types.
        /// </summary>
        /// <param name="obj">Second object</param>
        /// <returns>0 if the same; negative if before; positive if after.</returns>
        public int CompareTo(object obj)
        {
            // A null argument throws instead of being ordered first.
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj is Unit)
            {
                Unit run = (Unit)obj;
                // Only the integer value of Type is compared. A result of 0 therefore does not
                // imply that Equals returns true, because Factor and Title are ignored here.
                return (((int)this.type).CompareTo((int)run.Type));
            }
            else
                throw new ArgumentException();
        }

        /// <summary>
        /// Compares the passed object with this object and returns a value indicating 
        /// whether they are equal. This overrides Equals in Object class.
        /// </summary>
        /// <param name="obj">Object.</param>
        /// <returns>True if equal; otherwise false.</returns>
        public override bool Equals(object obj)
        {
            bool ret = false;
            if (obj != null && obj is Unit)
            {
                Unit compare = (Unit)obj;
                // Factor needs exact float equality. Title is compared case-sensitively, unlike
                // the names and addresses in Monitor and Communication.
                if (factor == compare.factor &&
                    type == compare.type &&
                    string.Compare(title, compare.title) == 0)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Hash function.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = ((int)type).GetHashCode();
            hash = hash * 31 + (factor == 0.0f ? 0 : factor.GetHashCode());
            hash = hash * 31 + (title == null ? 0 : StringComparer.CurrentCulture.GetHashCode(title));
            return hash;
        }

        #endregion
    }
}
