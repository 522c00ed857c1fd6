using System;
using System.Collections;
using System.IO;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// Ascii Encoding-Decoding class.
	/// </summary>
	public class ASCIIEncodeDecode
	{
		#region ASCIIEncodeDecode Methods

		/// <summary>
		/// Encode a file.
		/// </summary>
		/// <param name="sourceFile">encodes a source file.</param>
		/// <returns>bool</returns>
		/// <exception cref="System.ArgumentNullException">Thrown when file name is invalid.</exception>
		public bool EncodeFile(string sourceFile, out string destinationFile)
		{
			bool encoded = false;

			destinationFile = null;

			//  check argument
			if (sourceFile == null  ||  sourceFile == string.Empty)
				throw new ArgumentNullException("Filename is empty");

			//  make sure file exists
			if (!File.Exists(sourceFile))
				throw new Exception(string.Format("File {0} does not exist", sourceFile));

			//  open up an file stream
			FileStream persfs = null;
			FileStream destfs = null;

			try
			{
				persfs = new FileStream(sourceFile, FileMode.Open, FileAccess.Read, FileShare.None);
				
				// read from the input file
				byte [] inByteArr = new byte[persfs.Length];
				// The buffer is sized to the whole file, and the file is read in a single call.
				persfs.Read(inByteArr, 0, inByteArr.Length);

				//  get filename and directory
				string fileDirectory = Path.GetDirectoryName(sourceFile);

				//  set output file name
				destinationFile = string.Format("{0}\\{1}.encode", fileDirectory, Path.GetFileNameWithoutExtension(sourceFile));

				// open up output file stream
				destfs = new FileStream(destinationFile, FileMode.Create, FileAccess.Write);
				StreamWriter sw = new StreamWriter(destfs);

				// write to 2-byte ascii out file buffer
				char [] chArr = new char[2];
				foreach(byte b in inByteArr)
				{
					// Each input byte becomes two uppercase hex characters, high nibble first. For
					// example, 0x3C is written as "3C", so the output is twice the input length.
					EncodeByteVal((char)b, chArr);
					sw.Write(chArr);
					sw.Flush();
				}

				sw.Close();
				encoded = true;
			}
			catch
			{
				throw;
			}
			finally
			{
				//  make sure to close the file stream...
				if (persfs != null)
				{
					persfs.Close();
					persfs = null;
				}

				if (destfs != null)
				{
					destfs.Close();
					destfs = null;
				}
			}

			return encoded;
		}

		/// <summary>
		/// Manual nibble swizzling.
		/// </summary>
		/// <param name="byteVal">byte value to encode.</param>
		/// <param name="buf">buffer for conversion.</param>
		private void EncodeByteVal(char byteVal, char [] buf)
		{
			int k = 0;
			// The first pass produces the high nibble. For example, 0xA7 / 16 = 10, which is
			// written as 'A'.
			char ch = (char) (((byteVal / 16) % 16) & 0xF);
			for (int i=0; i<2; ++i)
			{
				if (ch < 10)
					buf[k++] = (char)(ch + '0');
				else
					buf[k++] = (char)((ch - 10) + 'A');

				// The second pass switches to the low nibble. For example, 0xA7 % 16 = 7, which is
				// written as '7'.
				ch = (char) (byteVal % 16);
			}
		}

		/// <summary>
		/// Decode a file.
		/// </summary>
		/// <param name="sourceFile">encoded file.</param>
		/// <param name="destinationFile">name of decoded file.</param>
		/// <returns>bool</returns>
		/// <exception cref="System.ArgumentNullException">Thrown when file name is invalid.</exception>
		public bool DecodeFile(string sourceFile, string destinationFile)
		{
			bool decoded = false;

			//  check argument
			if (sourceFile == null  ||  sourceFile == string.Empty)
				throw new ArgumentNullException("Filename is empty");

			//  make sure file exists
			if (!File.Exists(sourceFile))
				throw new Exception(string.Format("File {0} does not exist", sourceFile));

			//  open up an file stream
			FileStream persfs = null;
			FileStream destfs = null;

			try
			{
				//  get filename and directory
				string fileDirectory = Path.GetDirectoryName(sourceFile);

				//  open up input file stream
				persfs = new FileStream(sourceFile, FileMode.Open, FileAccess.Read);
				// Input is read as text, two characters per byte, in the format EncodeFile writes.
				StreamReader sr = new StreamReader(persfs);

				// read file into a buffer
				ArrayList byteArr = new ArrayList();
				char [] chArr = new char[2];
				while( !sr.EndOfStream )
				{
					sr.Read(chArr, 0, 2);
					// Each pair is parsed as a base-16 byte. A non-hex pair throws, and the
					// exception propagates to the caller.
					byteArr.Add(Convert.ToByte(new string(chArr), 16));
				}

				//  write to file
				if (byteArr.Count > 0)
				{
					// The output file is created only when at least one byte was decoded. An empty
					// input returns false and writes no file.
					destfs = new FileStream(destinationFile, FileMode.Create, FileAccess.ReadWrite);
					BinaryWriter bw = new BinaryWriter(destfs);
					foreach(byte b in byteArr)
					{
						bw.Write(b);
						bw.Flush();
					}

					decoded = true;
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				//  make sure to close the file stream...
				if (persfs != null)
				{
					persfs.Close();
					persfs = null;
				}

				if (destfs != null)
				{
					destfs.Close();
					destfs = null;
				}
			}

			return decoded;
		}

		#endregion
	}
}
