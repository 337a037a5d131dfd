// Stand-in for the Unity engine (UnityEngine.ComputeBuffer, ComputeBufferType, GraphicsBuffer): a buffer keeps a copy of the bytes it is given.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public enum ComputeBufferType
    {
        Default = 0,
        Raw = 1,
        Append = 2,
        Counter = 4,
        Constant = 8,
        Structured = 16,
        IndirectArguments = 256,
    }

    public class ComputeBuffer : IDisposable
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
            this.count = count;
            this.stride = stride;
            this.type = type;
            data = new byte[count * stride];
        }

        public int count { get; }
        public int stride { get; }
        public ComputeBufferType type { get; }

        public bool IsValid() => data != null;

        // Copies the elements' bytes in, as many as fit from the start of the buffer.
        public void SetData<T>(T[] values) where T : struct
        {
            ReadOnlySpan<byte> bytes = MemoryMarshal.AsBytes(values.AsSpan());
            bytes.Slice(0, Math.Min(bytes.Length, Live().Length)).CopyTo(data);
        }

        public void GetData<T>(T[] values) where T : struct
        {
            Span<byte> bytes = MemoryMarshal.AsBytes(values.AsSpan());
            Live().AsSpan(0, Math.Min(bytes.Length, data.Length)).CopyTo(bytes);
        }

        private byte[] Live() => data ?? throw new ObjectDisposedException(nameof(ComputeBuffer));

        public void Release() => data = null;
        public void Dispose() => data = null;
    }

    // Named by the game only through `using static`; nothing of it is used.
    public class GraphicsBuffer
    {
    }
}
