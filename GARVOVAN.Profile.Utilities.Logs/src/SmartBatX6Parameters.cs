/*
 * Holds the settings of a SmartBat device: pulse command, delay, pipe height, two offsets,
 * temperature sensor and a store-data flag. There is only a parameterless constructor, so values
 * arrive through the properties, which store them unchecked.
 */
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.FileIO;

namespace GARVOVAN.Profile.Utilities.Logs
{
  public class SmartBatX6Parameters : DeviceParameters
  {
    private int mPulseCommand;
    private int mSpare2Delay;
    private float mPipeHeight;
    private float mPhysicalOffset;
    private float mElectronicOffset;
    private int mTemperatureSensor;
    /// <summary>
    /// Starts true, while every other field here starts at 0.
    /// </summary>
    private bool mStoreData = true;

    #region Constructors

    public SmartBatX6Parameters()
    {
    }

    #endregion

    #region Properties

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

    public float ElectronicOffset
    {
      get { return mElectronicOffset; }
      set { mElectronicOffset = value; }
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
