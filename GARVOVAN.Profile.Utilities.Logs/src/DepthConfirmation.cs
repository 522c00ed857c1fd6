/*
 * Holds one depth-confirmation log: three firing timestamps with a use flag for each, a field
 * measurement, a collection of firing results, a temperature sensor and two temperature readings.
 * The XmlInclude attributes let XmlSerializer handle the firing-results and field-measurement
 * types held here. Assigning FieldMeasurement copies its UsedDOF into every firing result as
 * FieldDepth and calls Update on each one. Equality compares all of these values and each firing
 * result in turn, and the == operator hands off to Equals once the null and exact-type checks
 * pass.
 */
using System;
using System.Xml.Serialization;

using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Core;


namespace GARVOVAN.Profile.Utilities.Logs
{
    [XmlInclude(typeof(DepthConfirmationFiringResults))]
    [XmlInclude(typeof(FieldMeasurement))]
    public class DepthConfirmation : Log
    {
        private bool mIsTriton;

        public DepthConfirmation()
            : base()
        {
        }

        private FieldMeasurement mFieldMeasurement;
        public FieldMeasurement FieldMeasurement
        {
            get { return mFieldMeasurement; }
            set
            {
                mFieldMeasurement = value;
                // The field is assigned before the refresh because UpdateFiringResults reads
                // mFieldMeasurement. Only this setter runs the refresh, so results assigned to
                // FiringResults afterwards keep their previous FieldDepth until FieldMeasurement
                // is set again.
                UpdateFiringResults();
            }
        }

        private DepthConfirmationFiringResults mFiringResults;
        public DepthConfirmationFiringResults FiringResults
        {
            get { return mFiringResults; }
            set { mFiringResults = value; }
        }

        /// <summary>
        /// Firing times are stored as strings and start at Log.DefaultDate, so Equals compares them
        /// as text.
        /// </summary>
        private string mDateTimeFiring1 = Log.DefaultDate;
        public string DateTimeFiring1
        {
            get { return mDateTimeFiring1; }
            set { mDateTimeFiring1 = value; }
        }

        private string mDateTimeFiring2 = Log.DefaultDate;
        public string DateTimeFiring2
        {
            get { return mDateTimeFiring2; }
            set { mDateTimeFiring2 = value; }
        }

        private string mDateTimeFiring3 = Log.DefaultDate;
        public string DateTimeFiring3
        {
            get { return mDateTimeFiring3; }
            set { mDateTimeFiring3 = value; }
        }

        /// <summary>
        /// All three firings start enabled.
        /// </summary>
        private bool mUseFiring1 = true;
        public bool UseFiring1
        {
            get { return mUseFiring1; }
            set { mUseFiring1 = value; }
        }

        private bool mUseFiring2 = true;
        public bool UseFiring2
        {
            get { return mUseFiring2; }
            set { mUseFiring2 = value; }
        }

        private bool mUseFiring3 = true;
        public bool UseFiring3
        {
            get { return mUseFiring3; }
            set { mUseFiring3 = value; }
        }

        public bool IsTriton
        {
            get { return mIsTriton; }
            set { mIsTriton = value; }
        }

        private int mTemperatureSensor = -1;
        public int TemperatureSensor
        {
            get { return mTemperatureSensor; }
            set { mTemperatureSensor = value; }
        }

        private float mTemperature1;
        public float Temperature1
        {
            get { return mTemperature1; }
            set { mTemperature1 = value; }
        }

        private float mTemperature2;
        public float Temperature2
        {
            get { return mTemperature2; }
            set { mTemperature2 = value; }
        }

        public static bool operator ==(DepthConfirmation c1, DepthConfirmation c2)
        {
            try
            {
                // The casts to object stop these null tests from calling this operator again
                // recursively.
                if ((object)c1 == null || (object)c2 == null)
                {
                    if ((object)c1 == null && (object)c2 == null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Requiring the exact same runtime type means a derived instance never equals
                    // a plain DepthConfirmation, even when every field matches.
                    if (c1.GetType() != c2.GetType())
                    {
                        return false;
                    }

                    return (c1.Equals(c2));
                }
            }
            catch { return false; }
        }

        public static bool operator !=(DepthConfirmation c1, DepthConfirmation c2)
        {
            return !(c1 == c2);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(Object obj)
        {
            DepthConfirmation other = null;

            try
            {
                // A non-null object of another type makes the cast throw, and that becomes false
                // here. A null passes the cast and is rejected just below.
                other = (DepthConfirmation)obj;
            }
            catch
            {
                return false;
            }

            if ((object)other == null)
            {
                return false;
            }

            // FiringResults.Count is read on both objects, so a null collection throws here.
            // Equals does not catch that, but operator == turns it into false.
            if (DateTime == other.DateTime &&
                DateTimeFiring1 == other.DateTimeFiring1 &&
                DateTimeFiring2 == other.DateTimeFiring2 &&
                DateTimeFiring3 == other.DateTimeFiring3 &&
                UseFiring1 == other.UseFiring1 &&
                UseFiring2 == other.UseFiring2 &&
                UseFiring3 == other.UseFiring3 &&
                FiringResults.Count == other.FiringResults.Count &&
                FieldMeasurement == other.FieldMeasurement &&
                TemperatureSensor == other.TemperatureSensor &&
                Temperature1 == other.Temperature1 &&
                Temperature2 == other.Temperature2 &&
                IsTriton == other.IsTriton)
            {
                // The counts already match, so every index is valid on both sides. Results are
                // matched by position, so the same two results in swapped order make the objects
                // unequal.
                for (int index = 0; index < FiringResults.Count; index++)
                {
                    // Operators are chosen by static type, so these casts make the comparison use
                    // an != declared by DepthConfirmationFiringResult, if it has one, rather than
                    // reference comparison on the list items.
                    if ((DepthConfirmationFiringResult)FiringResults[index] != (DepthConfirmationFiringResult)other.FiringResults[index])
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        private void UpdateFiringResults()
        {
            // If either the results or the measurement is null, nothing happens.
            if (mFiringResults != null && mFieldMeasurement != null)
            {
                foreach (DepthConfirmationFiringResult firingResult in mFiringResults)
                {
                    firingResult.FieldDepth = mFieldMeasurement.UsedDOF;
                    firingResult.Update();
                }
            }
        }
    }
}
