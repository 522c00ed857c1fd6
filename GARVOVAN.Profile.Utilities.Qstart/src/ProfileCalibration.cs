using GARVOVAN.Profile.Utilities.Communications.Protocol;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public class ProfileCalibration
    {
        /// <summary>
        /// Record id and length for the protocol header; they must match the fields below.
        /// </summary>
        public RecordHeader Header = new RecordHeader(25, 139);
        public double Time = 0;
        public byte MPID = 0;        //Measurement Point ID
        public char[] Operator = new char[16];
        public char[] Comments = new char[50];
        /// <summary>
        /// Fixed length of 6: a profile with more than 6 points is calibrated using only 6.
        /// </summary>
        public char[] Use = new char[6];    //Use for vel, depth or vol profile; if profile is greater that 6 points only calib using 6 points
        public float Roughness = 0;
        public float HC = 0;
        public float CalcQuan = 0;
        public float AverageVel = 0;
        public float Slope = 0;

        /// <summary>
        /// 86 is the default method; the comment gives 67 as the code for Ch.
        /// </summary>
        public short Method = 86;	    //Ch is 67
        public float Depth = 0;
        public float DepthTol = 0;
        public float Silt = 0;
        public float SiltTol = 0;
        public float Vel1 = 0;
        public float Vel1Tol = 0;
        public float Quantity = 0;
        public float QuantityTol = 0;

    } // class ProfileCalibration
}
