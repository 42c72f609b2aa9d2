// Stand-in for the zlib library's ZOutputStream (the zlib library is not served by NuGet).
// Bytes written to it are a zlib stream (2-byte header, deflate data, checksum); it inflates them
// into the wrapped stream, handing the inflating on to System.IO.Compression.DeflateStream.
using System;
using System.IO;
using System.IO.Compression;

namespace zlib
{
    public class ZOutputStream : Stream
    {
        private readonly Stream output;
        private readonly MemoryStream input = new MemoryStream();
        private long written;

        public ZOutputStream(Stream output)
        {
            this.output = output;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            input.Write(buffer, offset, count);
        }

        /// <summary>
        /// Inflates what has been written so far and writes the part the wrapped stream lacks.
        /// </summary>
        public override void Flush()
        {
            if (input.Length <= 2)
                return;
            MemoryStream inflated = new MemoryStream();
            using (DeflateStream deflate = new DeflateStream(new MemoryStream(input.ToArray(), 2, (int)input.Length - 2), CompressionMode.Decompress))
            {
                byte[] buffer = new byte[4096];
                try
                {
                    int count;
                    while ((count = deflate.Read(buffer, 0, buffer.Length)) > 0)
                        inflated.Write(buffer, 0, count);
                }
                catch (InvalidDataException)
                {
                    // A stream that is not complete yet gives what could be inflated.
                }
            }
            if (inflated.Length > written)
            {
                output.Write(inflated.GetBuffer(), (int)written, (int)(inflated.Length - written));
                written = inflated.Length;
            }
            output.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Flush();
            base.Dispose(disposing);
        }

        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { return input.Length; } }
        public override long Position { get { return input.Length; } set { throw new NotSupportedException(); } }
        public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}
