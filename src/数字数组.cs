/// <summary>
/// 数字数组
/// </summary>
public class 数字数组
{
    /// <summary>
    /// 数组
    /// </summary>
    private readonly long[] 数组;
    /// <summary>
    /// 指针的位置
    /// 读取与写入数据均按照指针的位置进行
    /// </summary>
    public int 指针;
    /// <summary>
    /// 数量
    /// </summary>
    public int 数量;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="数量">数组的长度</param>
    public 数字数组(int 数量)
    {
        // 数量 is the capacity and stays put; 指针 does all the progress tracking, and stepping past
        // the end throws.
        数组 = new long[数量];
        this.数量 = 数量;
    }
    /// <summary>
    /// 写入方法
    /// 把数据保存至指针的位置，并让指针后移
    /// </summary>
    public void 写入方法(long 数据)
    {
        // Reads must come in the same order as writes, because one shared pointer drives both.
        数组[指针++] = 数据;
    }
    /// <summary>
    /// 该方法用于将bool型数据转换为long型数据并将其写入数组
    /// </summary>
    /// <param name="数据">需要转换存入的bool型数据</param>
    public void 写入方法(bool 数据)
    {
        // "?"相当于传统if-else分支语句
        // 先判断,若是,赋值为1,否则,赋值为0
        数组[指针++] = 数据 ? 1 : 0;
    }
    /// <summary>
    /// 该方法用于从数组中读取数据
    /// </summary>
    /// <returns>返回读取的数据</returns>
    public long 读取方法()
    {
        return 数组[指针++];
    }
    // 如果为0返回假，否则返回真
    public bool 读取状态方法()
    {
        // Any non-zero value counts as true, not only 1.
        return 数组[指针++] == 0 ? false : true;
    }
}
