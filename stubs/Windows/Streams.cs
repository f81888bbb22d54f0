// Stand-in for Windows.Storage.Streams and Windows.Security.Cryptography (Windows Runtime):
// a buffer of bytes and the calls that the program and this stand-in's reader make on it.
using System;
using Windows.Storage.Streams;

namespace Windows.Storage.Streams
{
    /// <summary>
    /// Only Length is declared here, whereas the Windows IBuffer also has Capacity and lets Length
    /// be set.
    /// </summary>
    public interface IBuffer
    {
        uint Length { get; }
    }

    internal sealed class ByteBuffer : IBuffer
    {
        internal readonly byte[] Bytes;

        internal ByteBuffer(byte[] bytes) { Bytes = bytes; }

        public uint Length => (uint)Bytes.Length;
    }

    public sealed class DataReader : IDisposable
    {
        private readonly byte[] data;
        private int position;

        private DataReader(byte[] data) { this.data = data; }

        public static DataReader FromBuffer(IBuffer buffer) => new DataReader(((ByteBuffer)buffer).Bytes);

        public void ReadBytes(byte[] value)
        {
            Array.Copy(data, position, value, 0, value.Length);
            position += value.Length;
        }

        public void Dispose() { }
    }
}

namespace Windows.Security.Cryptography
{
    public static class CryptographicBuffer
    {
        public static IBuffer CreateFromByteArray(byte[] value) => new ByteBuffer((byte[])value.Clone());

        public static void CopyToByteArray(IBuffer buffer, out byte[] value)
        {
            value = (byte[])((ByteBuffer)buffer).Bytes.Clone();
        }
    }
}
