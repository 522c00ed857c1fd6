/*
 * Holds the settings of a pressure device: six coefficients in A, B and C pairs, a physical
 * offset, a pipe height and a serial number. There is only a parameterless constructor, so every
 * value is set through the properties. They store values without checks and without any
 * calculation between the coefficients.
 */
using GARVOVAN.Profile.Utilities.Core;
namespace GARVOVAN.Profile.Utilities.Logs
{
  public class PressureX6Parameters : DeviceParameters
  {
    private float mCoeffA1;
    private float mCoeffA2;
    private float mCoeffB1;
    private float mCoeffB2;
    private float mCoeffC1;
    private float mCoeffC2;
    private float mPhysicalOffset;
    private float mPipeHeight;
    /// <summary>
    /// Starts as an empty string rather than null, although the setter accepts null. The float
    /// fields start at 0.
    /// </summary>
    private string mSerialNumber = string.Empty;

    #region Constructors

    public PressureX6Parameters()
    {
    }

    #endregion

    #region Properties

    public float CoeffA1
    {
      get { return mCoeffA1; }
      set { mCoeffA1 = value; }
    }

    public float CoeffA2
    {
      get { return mCoeffA2; }
      set { mCoeffA2 = value; }
    }

    public float CoeffB1
    {
      get { return mCoeffB1; }
      set { mCoeffB1 = value; }
    }

    public float CoeffB2
    {
      get { return mCoeffB2; }
      set { mCoeffB2 = value; }
    }

    public float CoeffC1
    {
      get { return mCoeffC1; }
      set { mCoeffC1 = value; }
    }

    public float CoeffC2
    {
      get { return mCoeffC2; }
      set { mCoeffC2 = value; }
    }

    public float PhysicalOffset
    {
      get { return mPhysicalOffset; }
      set { mPhysicalOffset = value; }
    }

    public float PipeHeight
    {
      get { return mPipeHeight; }
      set { mPipeHeight = value; }
    }

    public string SerialNumber
    {
      get { return mSerialNumber; }
      set { mSerialNumber = value; }
    }

    #endregion
  }
}
