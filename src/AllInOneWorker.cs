/*
 * Owns two native blocks for its lifetime, a 152-byte block constructed as a Worker and a 1-byte
 * Worker2 block, which Dispose(true) releases through DestroyWorkers and Dispose(false) through
 * FinalizeWorkers.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;


namespace SaaS925
{
  public partial class AllInOneWorker : IDisposable
  {
    unsafe Worker* m_actualWorker;
    unsafe Worker2* m_actualWorker2;
    public unsafe AllInOneWorker()
    {
      Worker* memory = (Worker*)NativeHeap.Allocate(152ul);
      bool constructed = false;
      try
      {
        m_actualWorker = memory != null ? NativeHeap.ConstructWorker(memory) : null;
        constructed = true;
      }
      finally
      {
        // Only runs when Worker construction threw, returning the 152-byte block before the
        // exception propagates.
        if (!constructed)
        {
          NativeHeap.Free(memory, 152ul);
        }
      }
      m_actualWorker2 = (Worker2*)NativeHeap.Allocate(1ul);
    }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        DestroyWorkers();
      }
      else
      {
        FinalizeWorkers();
      }
    }
    public void Dispose()
    {
      Dispose(true);
      // Cleanup has already run, so finalization of this object is skipped.
      GC.SuppressFinalize(this);
    }
  }
}
