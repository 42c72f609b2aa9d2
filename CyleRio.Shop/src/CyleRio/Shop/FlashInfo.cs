/*
 * Reads a Flash (SWF) file's header to give its size in pixels, version, declared length, frame
 * rate and frame count. The constructor checks the three-byte signature and reads the version byte
 * and 32-bit length. It then loads the rest of the file into memory, passing it through
 * zlib.ZOutputStream first when the signature marks it as compressed. ReadHeader parses the
 * frame-size rectangle, rate and count from that body, using BinaryStringToLong for the
 * rectangle's bit fields.
 */
using System;
using System.IO;
using System.Collections;
using System.Text;
using System.Windows.Forms;
namespace CyleRio.Shop
{
	public class FlashInfo
	{
		private int width;
		private int height;
		private int version;
		private int frameCount;
		private int fileLength;
		private float frameRate;
		private bool isCompressed;
		public FlashInfo(string FlashName)
		{
			// Opened read-only but with ReadWrite sharing, so the file can be read while another
			// process holds it open; a missing path throws before any stream exists.
			System.IO.FileStream fileStream = System.IO.File.Exists(FlashName) ? new FileStream(FlashName,System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite) : throw new System.IO.FileNotFoundException(FlashName);
			System.IO.BinaryReader binaryReader = new BinaryReader(fileStream);
			try
			{
				// Eight bytes is the fixed prefix: three signature characters, one version byte
				// and a four-byte length.
				if (fileStream.Length < 8)
				{
					throw new System.IO.InvalidDataException("文件不是 Flash 文件格式");
				}
				string signature = new string(binaryReader.ReadChars(3));
				if (signature != "FWS" && signature != "CWS")
				{
					throw new System.IO.InvalidDataException("文件不是 Flash 文件格式");
				}
				this.isCompressed = (signature == "CWS");
				this.version = System.Convert.ToInt32(binaryReader.ReadByte());
				// Read little-endian and kept as given; it is not checked against the real file
				// size.
				this.fileLength = binaryReader.ReadInt32();
				// Holds everything after the eight-byte prefix.
				byte[] array = new byte[fileStream.Length - 8];
				binaryReader.Read(array,0,array.Length);
				MemoryStream memoryStream = new MemoryStream(array);
				try
				{
					if (!this.isCompressed)
					{
						this.ReadHeader(memoryStream);
					}
					else
					{
						using (MemoryStream outputStream = new MemoryStream())
						{
							// Bytes written here go through zlib before landing in outputStream,
							// whose contents ReadHeader then parses.
							using (Stream stream = new zlib.ZOutputStream(outputStream))
							{
								CopyStream(memoryStream,stream);
								byte[] buffer = outputStream.ToArray();
								using (MemoryStream inflatedStream = new MemoryStream(buffer))
								{
									this.ReadHeader(inflatedStream);
								}
							}
						}
					}
				}
				finally
				{
					memoryStream.Close();
				}
			}
			finally
			{
				binaryReader.Close();
				fileStream.Close();
			}
		}
		public void CopyStream(Stream input,Stream output)
		{
			byte[] buffer = new byte[2000];
			int count;
			while ((count = input.Read(buffer,0,buffer.Length)) > 0)
			{
				output.Write(buffer,0,count);
			}
			output.Flush();
		}
		private void ReadHeader(MemoryStream stream)
		{
			System.IO.BinaryReader binaryReader = new BinaryReader(stream);
			try
			{
				// The top five bits of the first byte give the bit width of each of the
				// rectangle's four fields.
				int fieldBits = binaryReader.ReadByte() >> 3;
				// Five width bits plus four fields, rounded up to whole bytes; width 15 gives 65
				// bits, so 8 bytes plus one, 9.
				int rectBits = fieldBits * 4 + 5;
				int rectBytes = rectBits / 8;
				if (rectBits % 8 != 0)
				{
					rectBytes++;
				}
				// Steps back so the rectangle bytes start with the byte holding the width; rate
				// and count follow only if this byte count is exact.
				binaryReader.BaseStream.Seek(-1L,System.IO.SeekOrigin.Current);
				byte[] bytes = binaryReader.ReadBytes(rectBytes);
				this.frameRate = float.Parse(string.Format(NativeRuntime.NativeLoader.DecodeString("ewAxAH0ALgB7ADAAfQA="),binaryReader.ReadByte(),binaryReader.ReadByte()));
				this.frameCount = System.Convert.ToInt32(binaryReader.ReadInt16());
				BitArray bitArray = new BitArray(bytes);
				bool[] array = new bool[bitArray.Length];
				// BitArray puts each byte's least significant bit first; moving position k to k+7,
				// k+1 to k+6 and so on reverses each byte into file order, most significant first.
				for (int i = 0;i < rectBytes;i++)
				{
					int j = 7;
					for (int k = 8 * i;k < 8 * (i + 1);k++)
					{
						array[k + j] = bitArray[k];
						j -= 2;
					}
				}
				bitArray = new BitArray(array);
				StringBuilder builder = new StringBuilder(bitArray.Length);
				for (int i = 0;i < bitArray.Length;i++)
				{
					builder.Append(bitArray[i]?NativeRuntime.NativeLoader.DecodeString("MQA="):NativeRuntime.NativeLoader.DecodeString("MAA="));
				}
				string bits = builder.ToString();
				// Skips the 5 width bits and Xmin to take Xmax, then skips Ymin to take Ymax; the
				// minimums are not used.
				string xMaxBits = bits.Substring(fieldBits + 5,fieldBits);
				string yMaxBits = bits.Substring(3 * fieldBits + 5,fieldBits);
				// Values are in twips, 20 per pixel; Xmax 11000 gives width 550.
				this.width = System.Convert.ToInt32(BinaryStringToLong(xMaxBits) / 20);
				this.height = System.Convert.ToInt32(BinaryStringToLong(yMaxBits) / 20);
			}
			finally
			{
				binaryReader.Close();
			}
		}
		/// <summary>
		/// Reads most significant bit first: "101" gives 1, then 2, then 5. Any character but '1'
		/// counts as 0; null or empty throws, as a zero field width produces.
		/// </summary>
		private static long BinaryStringToLong(string bits)
		{
			if (string.IsNullOrEmpty(bits))
			{
				throw new ArgumentNullException();
			}
			long value = 0L;
			for (int i = 0;i < bits.Length;i++)
			{
				value *= 2;
				if (bits[i] == '1')
				{
					value += 1;
				}
			}
			return value;
		}
		public int Width
		{
			get
			{
				return this.width;
			}
		}
		public int Height
		{
			get
			{
				return this.height;
			}
		}
		public int FileLength
		{
			get
			{
				return this.fileLength;
			}
		}
		public int Version
		{
			get
			{
				return this.version;
			}
		}
		public float FrameRate
		{
			get
			{
				return this.frameRate;
			}
		}
		public int FrameCount
		{
			get
			{
				return this.frameCount;
			}
		}
	}
}
