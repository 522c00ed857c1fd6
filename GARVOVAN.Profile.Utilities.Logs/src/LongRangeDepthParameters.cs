/*
 * Holds the settings of one long-range depth device, either filled from a TritonLongRangeDepth
 * device or set one by one through the properties. The device constructor checks its input and
 * then copies each device setting into a field, so the field initializers only remain after the
 * parameterless constructor. The five masks and the mask deadband are never read from the device.
 * Both constructors set every mask slot to -1, and maskDeadband keeps its initializer. The
 * properties store values without checks, except Masks, which requires a non-null array of exactly
 * five elements.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.XmlConfiguration;


namespace GARVOVAN.Profile.Utilities.Logs
{
  public class LongRangeDepthParameters : DeviceParameters
  {
    /// <summary>
    /// Not read from the device; the second constructor takes it from its own argument instead.
    /// </summary>
    private float manholeDepth;
    private float physicalOffset = 12;
    private float electronicOffset;
    private short channel = 1;
    private float blanking;
    private short power;
    private short frequency;
    private int gainControl = 840;
    private bool disableCapacitance;
    private short temperatureSensor;
    private bool logCapacitance;
    private bool storeData = true;

    /// <summary>
    /// Like the settings above, these three are overwritten by the device constructor, but
    /// maskDeadband below is not.
    /// </summary>
    private float marchTemperature = 55;
    private float septemberTemperature = 73;
    private float surchargeThrehold = 85;
    private float maskDeadband = 3;
    /// <summary>
    /// Fixed at five slots; the Masks setter keeps that length.
    /// </summary>
    float[] masks = new float[5];

    #region Constructors

    /// <summary>
    /// Keeps every field initializer and sets each of the five mask slots to -1.
    /// </summary>
    public LongRangeDepthParameters()
    {
      for (int i = 0; i < 5; i++)
      {
        masks[i] = -1;
      }
    }

    /// <summary>
    /// Accepts a Triton long-range depth device; the manhole depth is the monitoring point's.
    /// The masks keep their defaults.
    /// </summary>
    public LongRangeDepthParameters(Device device, float manholeDepth)
    {
      if (device == null)
      {
        throw new ArgumentNullException("Long Range device is null");
      }

      // The type test runs before the cast below, so that cast cannot fail. A wrong type is
      // reported with device.Type as the actual value.
      if (!(device is TritonLongRangeDepth))
      {
        throw new ArgumentOutOfRangeException("Type", device.Type,
          "Device type must be a Long Range");
      }

      // monitoringPoint is not declared in this class; it comes from DeviceParameters.
      monitoringPoint = device.InstallationNumber;

      TritonLongRangeDepth d = (TritonLongRangeDepth)device;
      this.manholeDepth = manholeDepth;
      physicalOffset = d.PhysicalOffset;
      electronicOffset = d.ElectronicOffset;
      channel = d.Channel;
      blanking = d.Blanking;
      power = d.Power;
      frequency = d.Frequency;
      gainControl = d.GainControl;
      // The device value is narrowed to the short this class stores.
      temperatureSensor = (short)d.TemperatureSensor;
      disableCapacitance = d.DisableCapacitance;
      storeData = d.StoreData;
      logCapacitance = d.LogCapacitance;
      marchTemperature = d.CompensatedTemperatureMarch;
      septemberTemperature = d.CompensatedTemperatureSeptember;
      surchargeThrehold = d.SurchargeThreshold;
      // Same mask filling as the parameterless constructor, because the device supplies no masks.
      for (int i = 0; i < 5; i++)
      {
        masks[i] = -1;
      }
    }

    #endregion

    #region Properties

    public float ManholeDepth
    {
      get { return manholeDepth; }
      set { manholeDepth = value; }
    }

    public float PhysicalOffset
    {
      get { return physicalOffset; }
      set { physicalOffset = value; }
    }

    public float ElectronicOffset
    {
      get { return electronicOffset; }
      set { electronicOffset = value; }
    }

    public short Channel
    {
      get { return channel; }
      set { channel = value; }
    }

    public float Blanking
    {
      get { return blanking; }
      set { blanking = value; }
    }

    public short Power
    {
      get { return power; }
      set { power = value; }
    }

    public short TemperatureSensor
    {
      get { return temperatureSensor; }
      set { temperatureSensor = value; }
    }

    public int GainControl
    {
      get { return gainControl; }
      set { gainControl = value; }
    }

    public bool DisableCapacitance
    {
      get { return disableCapacitance; }
      set { disableCapacitance = value; }
    }

    public bool LogCapacitance
    {
      get { return logCapacitance; }
      set { logCapacitance = value; }
    }

    public bool StoreData
    {
      get { return storeData; }
      set { storeData = value; }
    }

    public short Frequency
    {
      get { return frequency; }
      set { frequency = value; }
    }

    public float MaskDeadband
    {
      get { return maskDeadband; }
      set { maskDeadband = value; }
    }

    public float[] Masks
    {
      // Returns the stored array itself, so writing to its elements changes this object without
      // going through the setter's checks.
      get { return masks; }
      set 
      {
        if (value == null)
        {
          throw (new ArgumentNullException("Masks array is null"));
        }
        
        if (value.Length != 5)
        {
          throw (new ArgumentOutOfRangeException(
        string.Format("Masks array must have {0} elements", 5)));
        }

        // Keeps the caller's array rather than a copy, so later changes the caller makes to it
        // show up here.
        masks = value; 
      }
    }

    public float MarchTemperature
    {
      get { return marchTemperature; }
      set { marchTemperature = value; }
    }

    public float SeptemberTemperature
    {
      get { return septemberTemperature; }
      set { septemberTemperature = value; }
    }

    public float SurchargeThrehold
    {
      get { return surchargeThrehold; }
      set { surchargeThrehold = value; }
    } 

    #endregion
  }
}
