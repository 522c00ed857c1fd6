using System;
using System.Collections;
using System.IO;
using System.Net;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// File transfers with an FTP server (data delivery, monitor tasks and firmware) over
	/// FtpWebRequest. Server is a host name or address with an optional ":port"; folders are
	/// paths below the user's home, "/" separated.
	/// </summary>
	public static class FTP
	{
		/// <summary>
		/// Use explicit FTPS (AUTH TLS) for the transfers that follow.
		/// </summary>
		public static bool EnableSSL = false;

		private static FtpWebRequest Request(string Server, string User, string Password, string Folder, string File, string Method, bool Passive)
		{
			string path = string.IsNullOrEmpty(Folder) ? "" : Folder.Trim('/') + "/";
			FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(string.Format("ftp://{0}/{1}{2}", Server, path, File ?? "")));
			request.Method = Method;
			request.Credentials = new NetworkCredential(User, Password);
			request.UsePassive = Passive;
			request.UseBinary = true;
			request.KeepAlive = false;
			request.EnableSsl = EnableSSL;
			return request;
		}

		public static void UploadFile(string Server, string User, string Password, string Folder, string LocalFile, string RemoteFile, bool Passive)
		{
			FtpWebRequest request = Request(Server, User, Password, Folder, RemoteFile, WebRequestMethods.Ftp.UploadFile, Passive);
			byte[] data = File.ReadAllBytes(LocalFile);
			using (Stream s = request.GetRequestStream())
			{
				s.Write(data, 0, data.Length);
			}
			request.GetResponse().Close();
		}

		public static void DownloadFile(string Server, string User, string Password, string Folder, string RemoteFile, string LocalFile, bool Passive)
		{
			FtpWebRequest request = Request(Server, User, Password, Folder, RemoteFile, WebRequestMethods.Ftp.DownloadFile, Passive);
			using (WebResponse response = request.GetResponse())
			using (Stream s = response.GetResponseStream())
			using (FileStream f = File.Create(LocalFile))
			{
				s.CopyTo(f);
			}
		}

		public static void DeleteFile(string Server, string User, string Password, string Folder, string RemoteFile, bool Passive)
		{
			Request(Server, User, Password, Folder, RemoteFile, WebRequestMethods.Ftp.DeleteFile, Passive).GetResponse().Close();
		}

		/// <summary>
		/// Creates each missing folder of the path in turn.
		/// </summary>
		public static void CreateDirectory(string Server, string User, string Password, string Folder, bool Passive)
		{
			string path = "";
			foreach (string part in Folder.Trim('/').Split('/'))
			{
				path += part + "/";
				try
				{
					Request(Server, User, Password, "", path, WebRequestMethods.Ftp.MakeDirectory, Passive).GetResponse().Close();
				}
				catch (WebException e)
				{
					FtpWebResponse response = e.Response as FtpWebResponse;
					if (response == null || response.StatusCode != FtpStatusCode.ActionNotTakenFileUnavailable)
					{
						throw;
					}
				}
			}
		}

		/// <summary>
		/// The files of a folder, each as "last folder name/file name".
		/// </summary>
		public static string[] GetDirectoryFiles(string Server, string User, string Password, string Folder, bool Passive)
		{
			string folderName = Folder.TrimEnd('/');
			folderName = folderName.Substring(folderName.LastIndexOf('/') + 1);
			ArrayList files = new ArrayList();
			using (WebResponse response = Request(Server, User, Password, Folder, "", WebRequestMethods.Ftp.ListDirectory, Passive).GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					if (line.Trim().Length > 0)
					{
						files.Add(folderName + "/" + line.Trim().Substring(line.Trim().LastIndexOf('/') + 1));
					}
				}
			}
			return (string[])files.ToArray(typeof(string));
		}
	}
}
