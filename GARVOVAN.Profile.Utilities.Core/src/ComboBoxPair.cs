/*
 * Pairs a text description with an integer value; the constructor sets both, nothing reassigns
 * them, and the getters return them unchanged, including a null description.
 */
namespace GARVOVAN.Profile.Utilities.Core
{
    public class ComboBoxPair
    {
        private string mDescription;
        private int mValue;

        public ComboBoxPair(string description,
                            int val)
        {
            mDescription = description;
            mValue = val;
        }

        public string Description
        {
            get { return mDescription; }
        }

        public int Value
        {
            get { return mValue; }
        }
    }
}
