/*
 * A flow reading that keeps depth, velocity and quantity as three separate stored floats; nothing
 * relates or computes them. The only constructor leaves the base date at Log.DefaultDate and the
 * monitoring point at 0.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
	using System.Xml.Serialization;

	/// <summary>
	/// Summary description for Results.
	/// </summary>
	public class FlowResults : SensorResults
	{
        #region  *** Public Properties ***

        private float depth;

        public float Depth
        {
            get { return depth; }
            set { depth = value; }
        }

        private float velocity;
        
        public float Velocity
        {
            get { return velocity; }
            set { velocity = value; }
        }

        private float quantity;

        public float Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

		public FlowResults()
		{
		}

		#endregion
	}
}
