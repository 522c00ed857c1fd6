/*
 * Pairs a text description with a float value; the constructor sets both, no setter exists, and
 * the getters return the stored description and float as given.
 */
namespace GARVOVAN.Profile.Utilities.Core
{
    public class ComboBoxPairFloat
    {
        private string mDescription;
        private float mValue;

        public ComboBoxPairFloat(string description,
                                float val)
        {
            mDescription = description;
            mValue = val;
        }

        public string Description
        {
            get { return mDescription; }
        }

        public float Value
        {
            get { return mValue; }
        }
    }
}
