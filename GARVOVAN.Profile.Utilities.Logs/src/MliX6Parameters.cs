/*
 * Holds the settings of an MLI device, adding sampler, rain, flow-loss, cross-check and
 * combo-sensor values to the shared settings in MliParameters. The device constructor checks the
 * device, its description and its type. It then copies every value from the DeviceMLI description
 * into both inherited and own fields, turning numeric flags into booleans and numbers into enums.
 * The parameterless constructor leaves the field initializers and the base defaults in place, for
 * callers that set values through the properties. The properties store values without checks.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.FileIO;

namespace GARVOVAN.Profile.Utilities.Logs
{
  public class MliX6Parameters : MliParameters
  {
    /// <summary>
    /// These initializers only apply after the parameterless constructor; the device constructor
    /// overwrites every field below.
    /// </summary>
    private short mSamplerDelay = 2;
    private bool mScadaEnable;
    private short mSamplerMode;
    private float mSamplerTrigger;
    private bool mVelocityEditing = true;
    private float mRainTotal;
    private short mRainUnitOfTime = 300;
    private short mFlowLossMode;
    private bool mCrossCheckDepth;
    private float mCrossCheckDepthTolerance = 1f;
    private bool mCrossCheckVelocity;
    private float mCrossCheckVelocityTolerance = 0.1f;
    private short mDepthComboSensor;
    private short mVelocityComboSensor;
    

    public MliX6Parameters(GARVOVAN.FileIO.Device device)
    {
      if (device == null)
      {
        throw new ArgumentNullException("MLI device is null.");
      }

      if (device.Description == null)
      {
        throw new ArgumentNullException("MLI device description is null.");
      }
      
      // Both sides are cast to int, so the check compares the underlying numbers even when
      // device.Type and DeviceType are different enum types. Either of the two values passes. A
      // failure throws a plain Exception, so callers cannot catch a narrower type.
      if ((int)device.Type != (int)DeviceType.DeprecatedMLI && (int)device.Type != (int)DeviceType.DeprecatedMLI2)
      {
        throw new Exception("Device must be MLI.");
      }

      monitoringPoint = device.MonitoringPoint;

      // The description is cast without a type test, so a description that is not a DeviceMLI
      // throws InvalidCastException here.
      GARVOVAN.FileIO.DeviceMLI d = (GARVOVAN.FileIO.DeviceMLI)device.Description;
      // The fields that are not declared in this class, from mDDRThreshold to mUnidepthsToAverage,
      // come from MliParameters.
      mDDRThreshold = d.DdrThreshold;
      // The casts to DualDataRate and WetRecoveryMode accept any number, including one with no
      // named member.
      mDualDataRate = (DualDataRate) d.DualDataRate;
      mFlowLossMode = d.LowFlowAlarm;
      mFlowLossPercentageLoss = d.PercentLoss;
      mFlowLossWetRecovery = (WetRecoveryMode) d.WetRecovery;
      mFlowsToAverage = d.ReadingsToAverage;
      mHighDepthThreshold = d.DepthThreshold1;
      mHighHighDepthThreshold = d.DepthThreshold2;
      // Numeric flags become true for any nonzero value, so both 1 and 255 give true and only 0
      // gives false.
      mHolidays = d.Holidays != 0;
      mPhoneNumber = d.PhoneNumber;
      mPressureCalibration = d.AutoPressureCal != 0;
      mRainTotal = d.RainTotal;
      mRainUnitOfTime = d.UnitOfTime;
      mSamplerDelay = d.Delay;
      mSamplerMode = d.Sampling;
      mSamplerTrigger = d.Trigger;
      mSamplesPerWakeup = d.SamplesPerWakeup;
      mScadaEnable = d.Scada != 0;
      mStoreAverageUnidepth = d.StoreAverageUnidepth != 0;
      mUnidepthsToAverage = d.UnidepthsToAverage;
      mVelocityEditing = d.VelocityEditing != 0;
      mCrossCheckDepth = d.CrossCheckDepth;
      mCrossCheckDepthTolerance = d.CrossCheckDepthTolerance;
      mCrossCheckVelocity = d.CrossCheckVelocity;
      mCrossCheckVelocityTolerance = d.CrossCheckVelocityTolerance;
      mDepthComboSensor = d.DepthComboSensor;
      mVelocityComboSensor = d.VelocityComboSensor;
    }

    /// <summary>
    /// Keeps the initializers above, such as a sampler delay of 2, a rain unit of 300 and velocity
    /// editing on.
    /// </summary>
    public MliX6Parameters()
    {
    }

    public bool ScadaEnable
    {
      get { return mScadaEnable; }
      set { mScadaEnable = value; }
    }

    public short SamplerMode
    {
      get { return mSamplerMode; }
      set { mSamplerMode = value; }
    }

    public float SamplerTrigger
    {
      get { return mSamplerTrigger; }
      set { mSamplerTrigger = value; }
    }

    public short SamplerDelay 
    {
      get { return mSamplerDelay; }
      set { mSamplerDelay = value; }
    }

    public bool VelocityEditing
    {
      get { return mVelocityEditing; }
      set { mVelocityEditing = value; }
    }

    // Stores the current rain value for MliX6
    public float RainTotal 
    {
      get { return mRainTotal; }
      set { mRainTotal = value; }
    }

    // Stores the current rain unit for MliX6
    public short RainUnitOfTime 
    {
      get { return mRainUnitOfTime; }
      set { mRainUnitOfTime = value; }
    }
    // Stores the current low flow alarm for MliX6
    public short FlowLossMode
    {
      get { return mFlowLossMode; }
      set { mFlowLossMode = value; }
    }

    // Stores the Mli X6 Cross Check Depth
    public bool CrossCheckDepth
    {
      get { return mCrossCheckDepth; }
      set { mCrossCheckDepth = value; }
    }

    // Stores the Mli X6 Cross Check Depth Tolerance
    public float CrossCheckDepthTolerance
    {
      get { return mCrossCheckDepthTolerance; }
      set { mCrossCheckDepthTolerance = value; }
    }

    // Stores the Mli X6 Cross Check Velocity
    public bool CrossCheckVelocity
    {
      get { return mCrossCheckVelocity; }
      set { mCrossCheckVelocity = value; }
    }

    // Stores the Mli X6 Cross Check Velocity Tolerance
    public float CrossCheckVelocityTolerance
    {
      get { return mCrossCheckVelocityTolerance; }
      set { mCrossCheckVelocityTolerance = value; }
    }

    // Stores the Mli X6 DepthComboSensor
    public short DepthComboSensor
    {
      get { return mDepthComboSensor; }
      set { mDepthComboSensor = value; }
    }

    // Stores the Mli X6 VelocityComboSensor
    public short VelocityComboSensor
    {
      get { return mVelocityComboSensor; }
      set { mVelocityComboSensor = value; }
    }
    
  }
}
