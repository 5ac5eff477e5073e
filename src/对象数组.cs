/// <summary>
/// 对象数组
/// 该类是数组的封装，用于管理对象数组
/// </summary>
public class 对象数组
{
    /// <summary>
    /// 所属数组
    /// </summary>
    private readonly 二维父控制器[] 所属数组;
    /// <summary>
    /// 当前序号
    /// 用于添加对象方法
    /// </summary>
    private int 当前序号;
    /// <summary>
    /// 数量
    /// </summary>
    public int 数量;
    /// <summary>
    /// 构造方法
    /// </summary>
    /// <param name="创建数量">数组的创建数量</param>
    public 对象数组(int 创建数量)
    {
        // Fixed capacity; adding past 创建数量 throws IndexOutOfRangeException.
        所属数组 = new 二维父控制器[创建数量];
    }
    /// <summary>
    /// 添加方法
    /// </summary>
    /// <param name="对象">要添加的对象</param>
    public void 添加方法(二维父控制器 对象)
    {
        // 所属数组 is always assigned in the constructor, so this test never skips.
        if (所属数组 != null)
        {
            所属数组[当前序号] = 对象;
            当前序号++;
            数量 = 当前序号;
        }
    }
    public void 清除方法()
    {
        for (int i = 0;i < 数量;i++)
        {
            所属数组[i] = null;
        }
        数量 = 0;
        当前序号 = 0;
    }
    public 二维父控制器 获取方法(int 序号)
    {
        // No lower bound check: a negative index throws rather than returning null.
        if (序号 < 数量)
        {
            return 所属数组[序号];
        }
        return null;
    }
}
