/*
 * Checks by reflection that construction leaves two non-null native block fields, and that
 * repeated Dispose calls or the Dispose(false) branch leave none.
 */
using System.Reflection;
using SaaS925;
using Xunit;

public class AllInOneWorkerTests
{
  /// <summary>
  /// Subclass that reaches the protected Dispose(false) branch without a finalizer.
  /// </summary>
  class Unowned : AllInOneWorker
  {
    public void Release()
    {
      Dispose(false);
    }
  }
  static unsafe int Blocks(AllInOneWorker worker)
  {
    int count = 0;
    foreach (var field in typeof(AllInOneWorker).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
    {
      // Pointer.Unbox turns each boxed pointer field into void*, so a field counts only when it is
      // non-null.
      count += Pointer.Unbox(field.GetValue(worker)) != null ? 1 : 0;
    }
    return count;
  }
  [Fact]
  public void CreateAllocatesBoth()
  {
    Assert.Equal(2, Blocks(new AllInOneWorker()));
  }
  [Fact]
  public void DisposeReleasesBothOnce()
  {
    var worker = new AllInOneWorker();
    worker.Dispose();
    worker.Dispose();
    Assert.Equal(0, Blocks(worker));
  }
  [Fact]
  public void FinalizerBranchReleasesBoth()
  {
    var worker = new Unowned();
    worker.Release();
    Assert.Equal(0, Blocks(worker));
  }
}
