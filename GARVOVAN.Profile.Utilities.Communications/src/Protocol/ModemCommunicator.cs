/*
 * Holds a modem script string behind a read-write property and offers Connect, Disconnect, Send
 * and Receive methods. Connect and Disconnect do nothing. Send and Receive return 0 without
 * reading or writing their buffers.
 */
#region Using Directives

using System;
using System.Resources;

#endregion

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
#region ModemCommunicator
public class ModemCommunicator
{  
    #region ModemCommunicator Members

    /// <summary>
    /// Starts as an empty string and is only read or replaced through ModemScript.
    /// </summary>
    private string			m_strModemScript = "";    
    #endregion

    #region ModemCommunicator Constructor, Destructor, Finalize
    public ModemCommunicator()
    {
    }
    #endregion

    #region ModemCommunicator Properties

    public string ModemScript
    {
        get {return m_strModemScript;}
        set {m_strModemScript = value;}
    }
    #endregion

    #region ModemCommunicator Methods
    public void Connect(string strConnectString)
    {

    }

	public void Disconnect()
	{
    }

    public int Receive(ref byte[] Buffer, byte NumBytesToRead)
    {
		return 0;
    }

    public int Send(byte[] Message, byte NumBytesToSend)
    {
        return 0;
    }
    #endregion    
}//end ModemCommunicator
}//end namespace GARVOVAN.Profile.Utilities.Communications.Protocol
#endregion
