using System;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// A request from the data delivery panel about the root CA certificate of FTPS server 1 or
	/// 2: Command is "read", "send" (FileName names the certificate to send) or "delete".
	/// </summary>
	public class CertificateEventArgs : EventArgs
	{
		public CertificateEventArgs(string command, int ftpsId, string fileName)
		{
			Command = command;
			FtpsId = ftpsId;
			FileName = fileName;
		}

		public string Command { get; }

		public int FtpsId { get; }

		public string FileName { get; }
	}
}
