/*
 * Decodes two fixed-length accelerometer records out of a raw byte buffer into serializable
 * objects. EchoAccelerometerReading reads a 31-byte record of seven floats and two flag bytes.
 * EchoAccelerometerReference reads a 13-byte record of three floats. Both constructors validate
 * their arguments in the same order and throw messages drawn from the "Yapp" resource set. They
 * skip the byte at Offset and pass each float through YappMessenger.ReverseFloat before storing
 * it. Every decoded value can also be read or overwritten through a property.
 */
#region Using Directives

using System;
using System.Resources;
using System.Security.Permissions;

#endregion

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
/// <summary>
/// All fields start at zero or false, so the parameterless constructor gives an empty reading that
/// can be filled through the setters.
/// </summary>
[System.Serializable]
public class EchoAccelerometerReading
{
    float x = 0;
    float y = 0;
    float z = 0;
    float xReference=0;
    float yReference=0;
    float zReference=0;
    float tilt = 0;
    bool tiltDetected = false;
    bool tamperDetected = false;

	public EchoAccelerometerReading()
		: base()
	{
	}

    /// <summary>
    /// DataLength must be exactly 31. The checks run in order: null Data, wrong DataLength, an
    /// array shorter than 31, a negative Offset, then too few bytes after Offset. The first check
    /// that fails decides which exception is thrown.
    /// </summary>
    public EchoAccelerometerReading(byte[] Data, int Offset, int DataLength)
	{
		// The resource set is built on every call, but its strings are only looked up when an
		// exception is thrown.
		ResourceManager ErrorMessages = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly);

		if (Data != null)
		{
		    if (DataLength == 31)
		    {
		        if (Data.GetLength(0) >= DataLength)
		        {
		            if (Offset >= 0)
		            {
						// With a 40-byte array, Offset 9 leaves 31 bytes and reads up to index 39,
						// while Offset 10 leaves only 30 and throws.
						if (Data.GetLength(0) - Offset >= DataLength)
						{
                            // The byte at Offset is not read. Seven 4-byte floats fill Offset+1
                            // through Offset+28, and each is read by BitConverter in machine byte
                            // order before ReverseFloat is applied.
                            x = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 1));
                            y = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 5));
                            z = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 9));
                            xReference = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 13));
                            yReference = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 17));
                            zReference = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 21));
                            tilt = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 25));
					        // A flag is true only when its byte is exactly 1, so a value such as 2
					        // or 255 gives false.
					        tiltDetected = Data[Offset + 29] == 1;
					        tamperDetected = Data[Offset + 30] == 1;
						}
						else
						{
							throw new ArgumentException(ErrorMessages.GetString("YappInvalidArgument"), "Offset+DataLength");
						}
		            }
		            else
		            {
		                throw new ArgumentOutOfRangeException("Offset", ErrorMessages.GetString("YappInvalidArgument"));
		            }
		        }
		        else
		        {
		            throw new ArgumentException(ErrorMessages.GetString("YappArrayLength"), "Data");
		        }
		    }
		    else
		    {
		        throw new ArgumentOutOfRangeException("DataLength", ErrorMessages.GetString("YappInvalidArgument"));
		    }
		}
		else
		{
			throw new ArgumentNullException("Data", ErrorMessages.GetString("YappNullArgument"));
		}
	}
	
	public float X
	{
        get { return x; }
        set { x = value; }
    }
	
	public float Y
	{
        get { return y; }
        set { y = value; }
    }
	
	public float Z
	{
        get { return z; }
        set { z = value; }
    }
	
	public float XReference
	{
        get { return xReference; }
        set { xReference = value; }
    }
	
	public float YReference
	{
        get { return yReference; }
        set { yReference = value; }
    }

	public float ZReference
	{
        get { return zReference; }
        set { zReference = value; }
    }

	public float Tilt
	{
        get { return tilt; }
        set { tilt = value; }
    }

    public bool TiltDetected
	{
        get { return tiltDetected; }
        set { tiltDetected = value; }
    }

    public bool TamperDetected
    {
        get { return tamperDetected; }
        set { tamperDetected = value; }
    }

}//end class EchoAccelerometerReading


/// <summary>
/// Holds only the three reference axes, laid out like the first 13 bytes of the reading record: one
/// skipped byte, then XReference, YReference and ZReference.
/// </summary>
[Serializable]
public class EchoAccelerometerReference
{
    float xReference=0;
    float yReference=0;
    float zReference=0;

	public EchoAccelerometerReference()
		: base()
	{
	}


    /// <summary>
    /// DataLength must be exactly 13, and the validation order and exceptions match the reading
    /// constructor.
    /// </summary>
    public EchoAccelerometerReference(byte[] Data, int Offset, int DataLength)
	{
		ResourceManager ErrorMessages = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly);

		if (Data != null)
		{
		    if (DataLength == 13)
		    {
		        if (Data.GetLength(0) >= DataLength)
		        {
		            if (Offset >= 0)
		            {
						if (Data.GetLength(0) - Offset >= DataLength)
						{
                            // Offsets 1, 5 and 9 put the three floats in the same positions as the
                            // reference floats at 13, 17 and 21 would hold relative to their own
                            // start.
                            xReference = YappMessenger.ReverseFloat(System.BitConverter.ToSingle(Data, Offset + 1));
                            yReference = YappMessenger.ReverseFloat(System.BitConverter.ToSingle(Data, Offset + 5));
                            zReference = YappMessenger.ReverseFloat(System.BitConverter.ToSingle(Data, Offset + 9));
						}
						else
						{
							throw new ArgumentException(ErrorMessages.GetString("YappInvalidArgument"), "Offset+DataLength");
						}
		            }
		            else
		            {
		                throw new ArgumentOutOfRangeException("Offset", ErrorMessages.GetString("YappInvalidArgument"));
		            }
		        }
		        else
		        {
		            throw new ArgumentException(ErrorMessages.GetString("YappArrayLength"), "Data");
		        }
		    }
		    else
		    {
		        throw new ArgumentOutOfRangeException("DataLength", ErrorMessages.GetString("YappInvalidArgument"));
		    }
		}
		else
		{
			throw new ArgumentNullException("Data", ErrorMessages.GetString("YappNullArgument"));
		}
	}
	
	public float XReference
	{
        get { return xReference; }
        set { xReference = value; }
    }
	
	public float YReference
	{
        get { return yReference; }
        set { yReference = value; }
    }

	public float ZReference
	{
        get { return zReference; }
        set { zReference = value; }
    }
	
}//end class EchoAccelerometerReference

}//end namespace GARVOVAN.Profile.Utilities.Communications.Protocol
