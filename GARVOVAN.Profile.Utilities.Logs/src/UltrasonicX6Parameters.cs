/*
 * Holds the settings of an ultrasonic device: offsets and selected pairs as arrays, scrubbing
 * settings, pulse and delay values, pipe height, physical offset, temperature sensor and a
 * store-data flag. There is only a parameterless constructor, and the properties store values
 * unchecked.
 */
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
  public class UltrasonicX6Parameters : DeviceParameters
  {
    /// <summary>
    /// Both arrays start null, and the setters accept null or any length. Nothing here ties the
    /// length of Offsets to the length of SelectedPairs, so readers must check both.
    /// </summary>
    private float[] mOffsets;
    private short[] mSelectedPairs;
    private int mPulseCommand;
    private int mSpare2Delay;
    private int mTemperatureSensor;
    private float mPipeHeight;
    private float mPhysicalOffset;
    private short mScrubbingAlgorithm;
    private float mScrubbingWindow;
    /// <summary>
    /// Starts true, while the other value fields start at 0.
    /// </summary>
    private bool mStoreData = true;

    #region Constructors

    public UltrasonicX6Parameters()
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// Returns and stores the array itself rather than a copy; Offsets below does the same.
    /// </summary>
    public short[] SelectedPairs
    {
      get { return mSelectedPairs; }
      set { mSelectedPairs = value; }
    }
    public float[] Offsets
    {
      get { return mOffsets; }
      set { mOffsets = value; }
    }
    public short ScrubbingAlgorithm
    {
      get { return mScrubbingAlgorithm; }
      set { mScrubbingAlgorithm = value; }
    }
    public float ScrubbingWindow
    {
      get { return mScrubbingWindow; }
      set { mScrubbingWindow = value; }
    }

    public int PulseCommand
    {
      get { return mPulseCommand; }
      set { mPulseCommand = value; }
    }

    public int Spare2Delay
    {
      get { return mSpare2Delay; }
      set { mSpare2Delay = value; }
    }

    public float PipeHeight
    {
      get { return mPipeHeight; }
      set { mPipeHeight = value; }
    }

    public float PhysicalOffset
    {
      get { return mPhysicalOffset; }
      set { mPhysicalOffset = value; }
    }

    public int TemperatureSensor
    {
      get { return mTemperatureSensor; }
      set { mTemperatureSensor = value; }
    }

    public bool StoreData
    {
      get { return mStoreData; }
      set { mStoreData = value; }
    }

    #endregion
  }
}
