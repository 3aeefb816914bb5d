/*
 * Holds two worker blocks in unmanaged memory through NativeMemory. DestroyWorkers frees both
 * blocks and nulls their pointer fields, and the finalizer passes cleanup to Dispose(false).
 */
using System.Runtime.InteropServices;

namespace SaaS925
{
  /// <summary>
  /// Gives a field-less struct a fixed 152-byte size, the same size DestroyWorkers passes when
  /// freeing.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 152)]
  struct Worker
  {
  }
  struct Worker2
  {
  }
  static unsafe class NativeHeap
  {
    public static void* Allocate(ulong size)
    {
      return NativeMemory.Alloc((nuint)size);
    }
    public static Worker* ConstructWorker(Worker* memory)
    {
      *memory = default;
      return memory;
    }
    public static void Free(void* memory, ulong size)
    {
      // NativeMemory.Free needs only the pointer, so size is unused.
      NativeMemory.Free(memory);
    }
  }
  public partial class AllInOneWorker
  {
    ~AllInOneWorker()
    {
      Dispose(false);
    }
    unsafe void DestroyWorkers()
    {
      NativeHeap.Free(m_actualWorker, 152ul);
      // A null field is what the tests count as released.
      m_actualWorker = null;
      NativeHeap.Free(m_actualWorker2, 1ul);
      m_actualWorker2 = null;
    }
    void FinalizeWorkers()
    {
      DestroyWorkers();
    }
  }
}
