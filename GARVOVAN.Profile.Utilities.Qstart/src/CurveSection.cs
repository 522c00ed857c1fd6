/*
 * Pairs a pipe percent with a friction factor, one point of the table CampsCurve interpolates.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    public class CurveSection
    {
        public float PipePercent;
        public float FrictionFactor;

        public CurveSection(float aPipePercent, float aFrictionFactor)
        {
            PipePercent = aPipePercent;
            FrictionFactor = aFrictionFactor;
        }
    }
}
