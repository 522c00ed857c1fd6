using System.Collections.Generic;
using System.Linq;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Provides the CAMPS correction curve
    /// </summary>
    public class CampsCurve
    {
        /// <summary>
        /// The list of values
        /// </summary>
        private List<CurveSection> _curveSectionList = new List<CurveSection>(20);

        /// <summary>
        /// Initializes the values in the list
        /// </summary>
        public CampsCurve()
        {
            // Points must stay in ascending PipePercent order; GetFrictionFactor checks the ends
            // by first and last entry and interpolates between neighbours. Pipe fraction runs 0 to
            // 1, and the factor is 1 at both ends.
            _curveSectionList.Add(new CurveSection(0, 1 ));
            _curveSectionList.Add(new CurveSection(0.05f, 1.175f ));
            _curveSectionList.Add(new CurveSection(0.1f, 1.225f ));
            _curveSectionList.Add(new CurveSection(0.15f, 1.250f ));
            _curveSectionList.Add(new CurveSection(0.2f, 1.275f ));
            _curveSectionList.Add(new CurveSection(0.25f, 1.280f ));
            _curveSectionList.Add(new CurveSection(0.3f, 1.280f ));
            _curveSectionList.Add(new CurveSection(0.35f, 1.275f ));
            _curveSectionList.Add(new CurveSection(0.4f, 1.266f ));
            _curveSectionList.Add(new CurveSection(0.45f, 1.258f ));
            _curveSectionList.Add(new CurveSection(0.5f, 1.250f ));
            _curveSectionList.Add(new CurveSection(0.55f, 1.235f ));
            _curveSectionList.Add(new CurveSection(0.6f, 1.220f ));
            _curveSectionList.Add(new CurveSection(0.65f, 1.195f ));
            _curveSectionList.Add(new CurveSection(0.7f, 1.175f ));
            _curveSectionList.Add(new CurveSection(0.75f, 1.150f ));
            _curveSectionList.Add(new CurveSection(0.8f, 1.130f ));
            _curveSectionList.Add(new CurveSection(0.85f, 1.100f ));
            _curveSectionList.Add(new CurveSection(0.9f, 1.075f ));
            _curveSectionList.Add(new CurveSection(0.95f, 1.050f ));
            _curveSectionList.Add(new CurveSection(1f, 1 ));
        }

        /// <summary>
        /// Provides the friction factor for a given depth, validating the value is with in range
        /// </summary>
        /// <param name="pipePercent"></param>
        /// <returns>the friction factor for a given depth, validating the value is with in range</returns>
        public float GetFrictionFactor(float pipePercent)
        {
            // if the value is less than zero return the first value
            if (pipePercent < _curveSectionList[0].PipePercent)
                return _curveSectionList[0].FrictionFactor;
            // if the value is greater than 1 return the last value
            else if (pipePercent > _curveSectionList.Last().PipePercent)
                return _curveSectionList.Last().FrictionFactor;
            // if the value if found in the list, return it
            else if (_curveSectionList.Where(x => x.PipePercent == pipePercent).Count() > 0)
                return _curveSectionList.Where(x => x.PipePercent == pipePercent).FirstOrDefault().FrictionFactor;
            else
            {
                // if the value falls withing the 0 to 1 range, calculate
                for ( int index = 0; index < _curveSectionList.Count; index++ )
                {
                    // Exact matches were handled above, so only strictly-between points reach
                    // here. The loop never reaches index + 1 past the end, since a value inside
                    // the range always finds its pair first.
                    if ( (pipePercent > _curveSectionList[index].PipePercent) && (pipePercent < _curveSectionList[index + 1].PipePercent))
                    {
                        // Linear interpolation between neighbours, assuming Interpolate takes (x1,
                        // y1, x2, y2, x) in that order. For example, 0.125 lies between 0.1
                        // (1.225) and 0.15 (1.250), giving 1.2375.
                        float friction = (float)Calculations.Interpolate(_curveSectionList[index].PipePercent,
                                                                        _curveSectionList[index].FrictionFactor,
                                                                        _curveSectionList[index + 1].PipePercent,
                                                                        _curveSectionList[index + 1].FrictionFactor,
                                                                        pipePercent);

                        return friction;
                    }
                }
                // Reached when no pair brackets the input and no comparison matched, which is the
                // case for NaN input.
                return float.NaN;
            }
        }
    }
}
