using Xunit;

// 游戏全是静态状态:测试一个一个跑
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class 存档测试
{
    [Fact]
    public void 数字数组按写入的顺序读回数字和状态()
    {
        数字数组 数组 = new 数字数组(3);
        数组.写入方法(42);
        数组.写入方法(true);
        数组.写入方法(false);
        数组.指针 = 0;
        Assert.Equal(42, 数组.读取方法());
        Assert.True(数组.读取状态方法());
        Assert.False(数组.读取状态方法());
    }
}
