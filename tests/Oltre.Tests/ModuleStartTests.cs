/*
 * After Module1.@new, the count of runtime initializations reads 11, and RunAtExitFunctions brings
 * it back to 0.
 */
using Xunit;

public unsafe class ModuleStartTests
{
    [Fact]
    public void LoadingRunsEveryInitializerAndExitRunsEveryCleanup()
    {
        void* block = Module1.@new(16U);
        Assert.InRange((long)block, 1L, int.MaxValue);
        Assert.Equal(11, Module1.runtimeInitializations);
        Module1.RunAtExitFunctions();
        Assert.Equal(0, Module1.runtimeInitializations);
    }
}
