// Stand-in for the Unity engine (UnityEngine.ComputeBuffer, ComputeBufferType, GraphicsBuffer): a buffer keeps a copy of the bytes it is given.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public enum ComputeBufferType
    {
        Default,
    }

    public class ComputeBuffer
    {
        private byte[] data;

        public ComputeBuffer(int count, int stride)
            : this(count, stride, ComputeBufferType.Default)
        {
        }

        public ComputeBuffer(int count, int stride, ComputeBufferType type)
        {
            if (count <= 0 || stride <= 0)
            {
                throw new ArgumentException("ComputeBuffer count and stride must be positive");
            }
            data = new byte[count * stride];
        }

        // Copies the elements' bytes in, as many as fit from the start of the buffer.
        public void SetData<T>(T[] values) where T : struct
        {
            ReadOnlySpan<byte> bytes = MemoryMarshal.AsBytes(values.AsSpan());
            bytes.Slice(0, Math.Min(bytes.Length, Live().Length)).CopyTo(data);
        }

        private byte[] Live() => data ?? throw new ObjectDisposedException(nameof(ComputeBuffer));

        public void Release() => data = null;
    }

    // Named by the game only through `using static`; nothing of it is used.
    public class GraphicsBuffer
    {
    }
}
