using System;
using System.IO;

namespace OneXAdapterSample
{
    /// <summary>
    /// Byte helpers of the WebSocket framing: numbers in network order and reads of an exact length.
    /// </summary>
    public static class Ext
    {
        public static byte[] ToByteArrayInternally(ushort value, ByteOrder order)
        {
            return ToOrder(BitConverter.GetBytes(value), order);
        }

        public static byte[] ToByteArrayInternally(ulong value, ByteOrder order)
        {
            return ToOrder(BitConverter.GetBytes(value), order);
        }

        public static ushort ToUInt16(byte[] src, ByteOrder order)
        {
            return BitConverter.ToUInt16(ToOrder((byte[])src.Clone(), order), 0);
        }

        public static ulong ToUInt64(byte[] src, ByteOrder order)
        {
            return BitConverter.ToUInt64(ToOrder((byte[])src.Clone(), order), 0);
        }

        public static void WriteBytes(Stream stream, byte[] value)
        {
            stream.Write(value, 0, value.Length);
        }

        /// <summary>
        /// Reads length bytes; fewer only when the stream ends first.
        /// </summary>
        public static byte[] ReadBytes(Stream stream, int length)
        {
            return ReadBytes(stream, (long)length, length);
        }

        /// <summary>
        /// Reads length bytes in pieces of at most bufferLength; fewer only when the stream ends first.
        /// </summary>
        public static byte[] ReadBytes(Stream stream, long length, int bufferLength)
        {
            using (MemoryStream result = new MemoryStream())
            {
                byte[] buffer = new byte[Math.Max(1, bufferLength)];
                long left = length;
                while (left > 0)
                {
                    int read = stream.Read(buffer, 0, (int)Math.Min(left, buffer.Length));
                    if (read <= 0)
                        break;
                    result.Write(buffer, 0, read);
                    left -= read;
                }
                return result.ToArray();
            }
        }

        // BitConverter works in the machine's order; BIG means most significant byte first.
        static byte[] ToOrder(byte[] bytes, ByteOrder order)
        {
            if (order == ByteOrder.BIG && BitConverter.IsLittleEndian)
                Array.Reverse(bytes);
            return bytes;
        }
    }
}
