/*
 * Configuration for how an Echo device delivers data: one FlowView server with normal and fast
 * intervals, and a fixed pair of FTP server settings. The constructor puts an EchoFtpServer in
 * both array slots. Equals compares the shared Device fields, then the FlowView settings, then
 * walks exactly those two FTP slots.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class EchoDataDelivery: Device
    {
        public EchoDataDelivery()
        {
            type = DeviceType.EchoDataDelivery;
            // Both slots are filled before any caller can read FtpServers. Equals reads the
            // members of slots 0 and 1 on both objects, so each compared object needs two non-null
            // entries.
            ftpServers[0] = new EchoFtpServer(); 
            ftpServers[1] = new EchoFtpServer();
        }
        #region Private Variables
        string flowViewServer = string.Empty;
        /// <summary>
        /// The intervals are plain ints with no range check; the defaults are 3600 and 900.
        /// </summary>
        int flowViewNormalInterval = 3600;
        int flowViewFastInterval = 900;
        EchoFtpServer[] ftpServers = new EchoFtpServer[2];
        #endregion
        #region Properties
        public string FlowViewServer
        {
            get { return flowViewServer; }
            set
            {
                flowViewServer = value;
            }
        }
        public int FlowViewNormalInterval
        {
            get { return flowViewNormalInterval; }
            set
            {
                flowViewNormalInterval = value;
            }
        }
        public int FlowViewFastInterval
        {
            get { return flowViewFastInterval; }
            set
            {
                flowViewFastInterval = value;
            }
        }

        /// <summary>
        /// The getter hands out the array itself, so changing an element changes this device. The
        /// setter stores any array it is given without checking its length.
        /// </summary>
        public EchoFtpServer[] FtpServers
        {
            get { return ftpServers; }
            set
            {
                ftpServers = value;
            }
        }


        public override DeviceType Type
        {
            get { return type; }
            set
            {
                switch(value)
                {
                    case DeviceType.EchoDataDelivery:
                        type = value;
                        break;
                    default:
                        throw new Exception("Type must be data delivery");
                }
                
            }
        }
        #endregion
        public override bool Equals(object obj)
        {
            bool retVal = false;
            if (obj != null && (obj is EchoDataDelivery))
            {
                if(!base.Equals(obj))
                {
                    
                    return retVal;
                }
                EchoDataDelivery g = (EchoDataDelivery)obj;
                // FlowViewServer is compared with !=, an ordinal case-sensitive match, so a
                // difference only in letter case makes the devices unequal.
                if ((this.flowViewNormalInterval != g.flowViewNormalInterval)||
                    (this.flowViewFastInterval != g.flowViewFastInterval)||
                    (this.flowViewServer != g.flowViewServer))
                {
                    return retVal;
                }
                retVal = true;
                // retVal is set true first and cleared on the first FTP slot that differs. Ten
                // members per slot are compared directly rather than through EchoFtpServer.Equals,
                // and the four strings among them are compared case-sensitively.
                for (int i = 0; i < 2; i++)
                {
                    EchoFtpServer server = this.ftpServers[i];
                    EchoFtpServer server2 = g.ftpServers[i];
                    if((server.CsvFormat != server2.CsvFormat)||
                        (server.EnableOperations != server2.EnableOperations) ||
                        (server.FastInterval != server2.FastInterval)||
                        (server.Mode != server2.Mode ) ||
                        (server.EnableFTPs != server2.EnableFTPs) ||
                        (server.NormalInterval != server2.NormalInterval)||
                        (string.Compare(server.Server, server2.Server, false) != 0) ||
                        (string.Compare(server.Folder, server2.Folder, false) != 0) || 
                        (string.Compare(server.Username, server2.Username, false) != 0) ||
                        (string.Compare(server.Password, server2.Password, false) != 0))
                    {
                        retVal = false;
                        break;
                    }
                }
                
            }
            return retVal;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
