using System;
using System.Collections;

using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Communications.Devices;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// The protocol of the series 5000 and 6000 monitors. It travels in Yapp frames (YappMessenger):
	/// the device id is the board number, the message id an AccuYappCommand; a Get request has no
	/// payload and its reply is the data as its class reads it (little-endian, times in the 5K
	/// logger form of FiveKToDateTime), a Set request carries the data and is answered by Ack.
	/// GetAttention sends Attention until the board answers.
	/// </summary>
	public class AccuYapp
	{
		/// <summary>
		/// The message ids of AccuYapp requests.
		/// </summary>
		public enum AccuYappCommand : byte
		{
			Attention = 0x60,
			GetSystemParameters,
			GetSiteParameters,
			SetSiteParameters,
		}

		private IComm comm;
		private Yapp link;
		private SerialStream stream;
		private bool intrinsicallySafe;

		public event CommunicationMessageDelegate OnCommMessage;

		public AccuYapp(IComm commInterface, int boardNumber, SerialStream serialStream, bool intrinsicallySafe)
		{
			this.comm = commInterface;
			this.stream = serialStream;
			this.intrinsicallySafe = intrinsicallySafe;
			this.link = new Yapp(commInterface, boardNumber, 5000);
			this.link.OnCommMessage += delegate(bool isRead, int offset, int count, byte[] message)
			{
				if (OnCommMessage != null)
				{
					OnCommMessage(isRead, offset, count, message);
				}
			};
		}

		#region Properties

		/// <summary>
		/// The board that requests go to.
		/// </summary>
		public int BoardNumber
		{
			get { return link.DeviceId; }
			set { link.DeviceId = value; }
		}

		/// <summary>
		/// An intrinsically safe monitor needs more attention tries before it answers.
		/// </summary>
		public bool IntrinsicallySafe
		{
			get { return intrinsicallySafe; }
			set { intrinsicallySafe = value; }
		}

		public IComm CommInterface
		{
			get { return comm; }
		}

		public bool Abort
		{
			get { return link.Abort; }
			set { link.Abort = value; }
		}

		#endregion

		#region Transport

		/// <summary>
		/// Sends one request and returns the payload of its reply.
		/// </summary>
		private byte[] Request(bool getAttention, AccuYappCommand Command, byte[] Payload)
		{
			if (getAttention)
			{
				GetAttention(intrinsicallySafe ? 10 : 3);
			}
			try
			{
				return link.Transact((YappMessageId)Command, Payload ?? new byte[0]);
			}
			catch (YappException ye)
			{
				AccuYappCode code = ye.YappCode == YappErr.BadCrc ? AccuYappCode.CRCError
					: ye.YappCode == YappErr.IncorrectID ? AccuYappCode.IncorrectID
					: ye.YappCode == YappErr.TimeoutError || ye.YappCode == YappErr.ReceiveError ? AccuYappCode.ReadError
					: ye.YappCode == YappErr.SendError ? AccuYappCode.WriteError : AccuYappCode.CommandFail;
				throw new AccuYappException(code, ye.Message, ye);
			}
		}

		public void GetAttention(int NumberOfAttempts)
		{
			for (int i = 1; ; i++)
			{
				try
				{
					link.Transact((YappMessageId)AccuYappCommand.Attention, new byte[0]);
					return;
				}
				catch (YappException ye)
				{
					if (i >= NumberOfAttempts)
					{
						throw new AccuYappException(AccuYappCode.AttentionError, ye.Message, ye);
					}
				}
			}
		}

		#endregion

		public SystemParameters GetSystemParameters(bool getAttention)
		{
			return new SystemParameters(Request(getAttention, AccuYappCommand.GetSystemParameters, null), 0);
		}

		public SiteParameters GetSiteParameters(bool getAttention)
		{
			return new SiteParameters(Request(getAttention, AccuYappCommand.GetSiteParameters, null), 0);
		}

		public void SetSiteParameters(bool getAttention, SiteParameters SiteParams)
		{
			Request(getAttention, AccuYappCommand.SetSiteParameters, SiteParams.GetAsByteArray());
		}

		#region 5K logger times

		/// <summary>
		/// A time in the 5K logger form: years from 1977 in bits 25-31, month 21-24, day 16-20,
		/// hour 10-15, minute 4-9, seconds (low four bits) 0-3.
		/// </summary>
		public static DateTime FiveKToDateTime(int Raw)
		{
			return new DateTime(1977 + ((Raw >> 25) & 0x7f), 1, 1).AddMonths(((Raw >> 21) & 0x0f) - 1).AddDays(((Raw >> 16) & 0x1f) - 1)
				.AddHours((Raw >> 10) & 0x3f).AddMinutes((Raw >> 4) & 0x3f).AddSeconds(Raw & 0x0f);
		}

		public static int DateTimeToFiveK(DateTime TimeStamp)
		{
			return ((TimeStamp.Year - 1977 & 0x7f) << 25) + ((TimeStamp.Month & 0x0f) << 21) + ((TimeStamp.Day & 0x1f) << 16)
				+ ((TimeStamp.Hour & 0x3f) << 10) + ((TimeStamp.Minute & 0x3f) << 4) + (TimeStamp.Second & 0x0f);
		}

		#endregion
	}
}
