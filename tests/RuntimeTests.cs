using Xunit;

public unsafe class RuntimeTests
{
    [Fact]
    public void LargeBlocksTakeTheAlignedPathAndFreeThroughIt()
    {
        byte* block = (byte*)Module1.AllocateBlock(8192);
        Assert.Equal(0ul, (ulong)block % 32);
        block[8191] = 1;
        Module1.DeallocateBlock(block, 8192);
    }

    [Fact]
    public void VectorPushBackKeepsEarlierElements()
    {
        void** vector = stackalloc void*[3] { null, null, null };
        for (long i = 0; i < 1000; i++)
        {
            Module1.VectorPushBack(vector, &i, 8);
        }
        Assert.Equal(1000ul, Module1.VectorCount(vector, 8));
        Assert.Equal(999L, ((long*)vector[0])[999]);
        Module1.VectorTidy(vector, 8);
        Assert.True(vector[0] == null);
    }
}
