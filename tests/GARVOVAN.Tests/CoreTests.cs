using System.IO;
using GARVOVAN.Profile.Utilities.Core;
using Xunit;

namespace GARVOVAN.Tests
{
	public class CoreTests
	{
		[Fact]
		public void EncodedFileDecodesToTheSameBytes()
		{
			string dir = Path.Combine(Path.GetTempPath(), "garvovan-encode");
			Directory.CreateDirectory(dir);
			string source = Path.Combine(dir, "source.bin");
			byte[] bytes = { 0x00, 0x3C, 0x7F, 0xA5, 0xFF };
			File.WriteAllBytes(source, bytes);

			string encoded;
			Assert.True(new ASCIIEncodeDecode().EncodeFile(source, out encoded));
			Assert.Equal("003C7FA5FF", File.ReadAllText(encoded));

			string decoded = Path.Combine(dir, "decoded.bin");
			Assert.True(new ASCIIEncodeDecode().DecodeFile(encoded, decoded));
			Assert.Equal(bytes, File.ReadAllBytes(decoded));
		}
	}
}
