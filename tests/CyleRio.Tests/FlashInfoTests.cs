/*
 * Writes small SWF files into a temporary folder, one plain (FWS) and one zlib-packed (CWS) around
 * the same body, and checks that FlashInfo reads the same size, version, frame rate, frame count
 * and declared length from each, and refuses missing, truncated or wrongly signed files. xUnit
 * builds a new instance per test, so each test gets its own folder, deleted in Dispose.
 */
using System;
using System.IO;
using System.IO.Compression;
using CyleRio.Shop;
using Xunit;

namespace CyleRio.Tests
{
    public class FlashInfoTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "flash-" + Guid.NewGuid().ToString("N"));

        public FlashInfoTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The body after the 8-byte header: a 15-bit rectangle of 0, 11000, 0, 8000 twips
        /// (550 x 400 pixels), frame rate 24.0 (8.8 fixed point, low byte first), 120 frames.
        /// </summary>
        private static byte[] Body()
        {
            // 01111 sets 15 bits a value; 5 + 4 x 15 = 65 bits pad to 72, nine bytes. 11000 and
            // 8000 twips over 20 make 550 and 400 pixels.
            string bits = "01111" + Bits(0) + Bits(11000) + Bits(0) + Bits(8000);
            bits = bits.PadRight(72, '0');
            MemoryStream body = new MemoryStream();
            for (int i = 0; i < bits.Length; i += 8)
                body.WriteByte(Convert.ToByte(bits.Substring(i, 8), 2));
            // Frame rate is 0x00 then 24, the fraction byte before the whole part, so 24.0; frame
            // count 120 is a little-endian 16-bit value, 120 then 0.
            body.Write(new byte[] { 0x00, 24, 120, 0 }, 0, 4);
            body.Write(new byte[10], 0, 10);
            return body.ToArray();
        }

        private static string Bits(int value)
        {
            return Convert.ToString(value, 2).PadLeft(15, '0');
        }

        private string Write(string name, string signature, byte[] body, int declaredLength)
        {
            string path = Path.Combine(folder, name);
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                // BinaryWriter writes these ASCII characters one byte each and the int as four
                // little-endian bytes, so signature, version and length make the 8-byte header.
                writer.Write(signature.ToCharArray());
                writer.Write((byte)10);
                writer.Write(declaredLength);
                writer.Write(body);
            }
            return path;
        }

        private static byte[] Zlib(byte[] data)
        {
            MemoryStream packed = new MemoryStream();
            // 0x78 0x9C is the zlib header that raw DeflateStream output lacks; leaveOpen keeps
            // packed usable after disposal flushes the deflater.
            packed.WriteByte(0x78);
            packed.WriteByte(0x9C);
            using (DeflateStream deflate = new DeflateStream(packed, CompressionMode.Compress, true))
                deflate.Write(data, 0, data.Length);
            packed.Write(new byte[4], 0, 4);
            return packed.ToArray();
        }

        [Fact]
        public void ReadsPlainAndCompressedHeaders()
        {
            byte[] body = Body();
            string plain = Write("plain.swf", "FWS", body, body.Length + 8);
            string compressed = Write("packed.swf", "CWS", Zlib(body), body.Length + 8);
            foreach (string path in new[] { plain, compressed })
            {
                FlashInfo info = new FlashInfo(path);
                Assert.Equal(550, info.Width);
                Assert.Equal(400, info.Height);
                Assert.Equal(10, info.Version);
                Assert.Equal(24f, info.FrameRate);
                Assert.Equal(120, info.FrameCount);
                Assert.Equal(body.Length + 8, info.FileLength);
            }
        }

        [Fact]
        public void RejectsMissingShortAndUnsignedFiles()
        {
            Assert.Throws<FileNotFoundException>(() => new FlashInfo(Path.Combine(folder, "none.swf")));
            string shortFile = Path.Combine(folder, "short.swf");
            File.WriteAllBytes(shortFile, new byte[] { (byte)'F', (byte)'W', (byte)'S', 10 });
            Assert.Throws<InvalidDataException>(() => new FlashInfo(shortFile));
            string wrong = Write("wrong.swf", "ABC", Body(), 40);
            Assert.Throws<InvalidDataException>(() => new FlashInfo(wrong));
        }
    }
}
