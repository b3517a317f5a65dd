// Replacement of the absent native library EvdeRoCore: the core object, its config, and the byte buffer.
namespace EvdeRo.Native {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The one core. init takes the Config table; the other parts hang off it.
/// </summary>
public partial class Core {
  public static readonly Core Instance = new Core();

  public readonly Values Config = new Values();
  public readonly object ValueContainerManager = new object();

  public void Init(IntPtr data, int size) {
    Values.Load(Config, Bytes(data, size), size);
  }

  public static byte[] Bytes(IntPtr data, int size) {
    byte[] bytes = new byte[size];
    if (size > 0) Marshal.Copy(data, bytes, 0, size);
    return bytes;
  }
}

/// <summary>
/// The native CByteBuffer: unmanaged memory of a fixed size.
/// </summary>
public class ByteBuffer {
  public readonly IntPtr Memory;
  public readonly int Size;

  public ByteBuffer(int size) {
    Size = size;
    Memory = Marshal.AllocHGlobal(Math.Max(size, 1));
  }
}

}

namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  public static IntPtr getCore() { return Ptr.Of(Core.Instance); }
  public static IntPtr getValueContainerManager() { return Ptr.Of(Core.Instance.ValueContainerManager); }

  public static void loadStrKeyValueContainerFromBuffer(HandleRef container, IntPtr buffer, int size) {
    Values.Load(V(container), Core.Bytes(buffer, size), size);
  }

  public static void ICore_init__SWIG_0(HandleRef self, IntPtr data, int size) { Ptr.To<Core>(self).Init(data, size); }
  public static IntPtr ICore_getConfig(HandleRef self) { return Ptr.Of(Ptr.To<Core>(self).Config); }

  public static IntPtr new_CByteBuffer(int size) { return Ptr.Of(new ByteBuffer(size)); }
  public static void CByteBuffer_setByte(HandleRef self, int index, byte value) { Marshal.WriteByte(Ptr.To<ByteBuffer>(self).Memory, index, value); }
  public static IntPtr CByteBuffer_getMemory(HandleRef self) { return Ptr.To<ByteBuffer>(self).Memory; }
  public static int CByteBuffer_getSize(HandleRef self) { return Ptr.To<ByteBuffer>(self).Size; }

  public static void delete_CByteBuffer(HandleRef self) {
    Marshal.FreeHGlobal(Ptr.To<ByteBuffer>(self).Memory);
    Ptr.Free(self);
  }
}

}
