/*
 * Base behaviour for the game's 2D objects. It finds an Image, a TrailRenderer and a Renderer on
 * the same object. Every color setter recomputes one tint, base RGB times brightness times flicker
 * with alpha passed through, and pushes it to each component that was found. Subclasses must call
 * 材质初始化函数 before setting 底色, 亮度 or 透明: until then the found flags are false, and initialisation
 * then overwrites the stored base color. The class also wraps the transform as position, z angle
 * and uniform scale, caches player distance and screen aspect for one second, and offers clamping,
 * random and show/hide helpers.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 所有2D对象的父类
/// 定义了各种通用方法和用于控制所有2D对象的属性
/// </summary>
public class 二维父控制器 : MonoBehaviour
{
    // 颜色变量
    private Color 所属底色;
    private float 所属透明;
    /// <summary>
    /// Starts at 0, so every refreshed RGB value is 0 until a subclass assigns 亮度; alpha is not
    /// affected by it.
    /// </summary>
    private float 所属亮度;
    // 决定具体发色的材质
    private Material 材质;
    // 图片
    private Image 图片;
    // 拖尾渲染器
    private TrailRenderer 拖尾着色器;
    // 图片变量的获取状态
    private bool 图片获取状态;
    // 拖尾着色器变量的获取状态
    private bool 拖尾获取状态;
    // 材质变量的获取状态
    private bool 材质获取状态;
    // 刷新玩家距离的时间
    private float 玩家距离刷新时间;
    // 玩家的距离
    private float 所属玩家距离;
    // 是否暂停的信息
    public static bool 暂停状态;
    // 屏幕的比例
    private static float 所属屏幕比例;
    // 刷新屏幕比例的时间
    private static float 屏幕比例刷新时间 = -1;
    // 晃动速度
    private float 晃动速度 = 0;
    // 晃动亮度
    private float 晃动亮度 = 1;
    /// <summary>
    /// 材质初始化函数
    /// 初始化各种材质变量
    /// 在游戏加载时用于初始化
    /// </summary>
    protected void 材质初始化函数()
    {
        // 获取挂载在本对象上的各种组件
        图片 = GetComponent<Image>();
        拖尾着色器 = GetComponent<TrailRenderer>();
        Renderer 渲染器 = GetComponent<Renderer>();
        // 初始化图片数据
        if (图片 != null)
        {
            图片获取状态 = true;
            // Each found component is switched on here, so one disabled in the editor becomes
            // visible after initialisation.
            图片.enabled = true;
            所属底色 = 图片.color;
            所属透明 = 图片.color.a;
        }
        else
        {
            图片获取状态 = false;
        }
        // 初始化拖尾数据
        if (拖尾着色器 == null)
        {
            拖尾获取状态 = false;
        }
        else
        {
            拖尾获取状态 = true;
            拖尾着色器.enabled = true;
            所属底色 = 拖尾着色器.startColor;
            所属透明 = 拖尾着色器.startColor.a;
        }
        // 初始化材质数据
        if (渲染器 == null)
        {
            材质获取状态 = false;
        }
        else
        {
            材质获取状态 = true;
            渲染器.enabled = true;
            材质 = 渲染器.material;
            // This branch runs last, so when several components exist the material's color is what
            // 所属底色 and 所属透明 end up holding.
            所属底色 = 材质.color;
            所属透明 = 材质.color.a;
        }
    }
    /// <summary>
    /// 颜色刷新函数
    /// 该函数用于刷新颜色
    /// </summary>
    protected void 颜色刷新函数()
    {
        if (拖尾获取状态)
        {
            // Example: base (1, 0.5, 0), 亮度 4 and 晃动亮度 1.25 give RGB (5, 2.5, 0); this code does
            // not clamp values above 1.
            拖尾着色器.startColor = new Color(所属底色.r * 所属亮度 * 晃动亮度, 所属底色.g * 所属亮度 * 晃动亮度, 所属底色.b * 所属亮度 * 晃动亮度, 所属透明);
            // The trail ends at alpha 0 with the same RGB, so it fades out along its length.
            拖尾着色器.endColor = new Color(所属底色.r * 所属亮度 * 晃动亮度, 所属底色.g * 所属亮度 * 晃动亮度, 所属底色.b * 所属亮度 * 晃动亮度, 0);
        }
        if (材质获取状态)
        {
            材质.color = new Color(所属底色.r * 所属亮度 * 晃动亮度, 所属底色.g * 所属亮度 * 晃动亮度, 所属底色.b * 所属亮度 * 晃动亮度, 所属透明);
        }
        if (图片获取状态)
        {
            图片.color = new Color(所属底色.r * 所属亮度 * 晃动亮度, 所属底色.g * 所属亮度 * 晃动亮度, 所属底色.b * 所属亮度 * 晃动亮度, 所属透明);
        }
    }
    /// <summary>
    /// 底色属性
    /// 用于调整底色亮度和透明度
    /// </summary>
    public Color 底色
    {
        get
        {
            return 所属底色;
        }
        set
        {
            所属底色 = value;
            // Every setter refreshes at once, so assigning 底色, 透明 and 亮度 in a row pushes colors
            // three times and only the last result stays.
            颜色刷新函数();
        }
    }
    /// <summary>
    /// 透明度属性
    /// 用于调整透明度
    /// </summary>
    public float 透明
    {
        get
        {
            return 所属透明;
        }
        set
        {
            所属透明 = value;
            颜色刷新函数();
        }
    }
    /// <summary>
    /// 亮度属性
    /// </summary>
    public float 亮度
    {
        get
        {
            return 所属亮度;
        }
        set
        {
            所属亮度 = value;
            颜色刷新函数();
        }
    }
    /// <summary>
    /// 红色
    /// </summary>
    public float 红色
    {
        get
        {
            return 所属底色.r;
        }
        set
        {
            所属底色.r = value;
            颜色刷新函数();
        }
    }
    /// <summary>
    /// 绿色
    /// </summary>
    public float 绿色
    {
        get
        {
            return 所属底色.g;
        }
        set
        {
            所属底色.g = value;
            颜色刷新函数();
        }
    }
    /// <summary>
    /// 蓝色
    /// </summary>
    public float 蓝色
    {
        get
        {
            return 所属底色.b;
        }
        set
        {
            所属底色.b = value;
            颜色刷新函数();
        }
    }
    /// <summary>
    /// 用于控制对象的位置
    /// 适用于任何东西的位置控制
    /// </summary>
    public Vector2 位置
    {
        get
        {
            return transform.position;
        }
        set
        {
            transform.position = value;
        }
    }
    /// <summary>
    /// 角度
    /// </summary>
    public float 角度
    {
        get
        {
            // Unity reports eulerAngles in 0..360, so an angle set to -90 reads back as 270.
            return transform.rotation.eulerAngles.z;
        }
        set
        {
            Quaternion 四元数 = new Quaternion();
            四元数.eulerAngles = new Vector3(0, 0, value);
            // A pure z rotation is built, so any x or y tilt the transform had is dropped.
            transform.rotation = 四元数;
        }
    }
    // 比例
    // 属性的get作用到local slace完成比例
    public float 比例
    {
        get
        {
            // Only x is read; the setter keeps x and y equal, so this is the uniform scale as long
            // as nothing else writes localScale.
            return transform.localScale.x;
        }
        set
        {
            transform.localScale = new Vector3(value, value, 1);
        }
    }
    /// <summary>
    /// 当前时间
    /// </summary>
    public static float 当前时间
    {
        get
        {
            return Time.time;
        }
    }
    /// <summary>
    /// 玩家距离
    /// </summary>
    public float 玩家距离
    {
        get
        {
            // Recomputed at most once per second per object; in between, the last measured
            // distance is returned even if either side has moved.
            if (玩家距离刷新时间 < 当前时间)
            {
                所属玩家距离 = 距离方法();
                玩家距离刷新时间 = 当前时间 + 1;
            }
            return 所属玩家距离;
        }
    }
    // 转向目标所需角度函数
    protected float 转向目标所需角度函数(Vector2 目标位置)
    {
        // 由from对象指向to对象之间的向量
        Vector2 方向 = 目标位置 - 位置;
        // 获取该向量对象y轴正方向的角度,并该角度放到Z轴上去,作用就相当于旋转了目标位置的角度
        float 角度 = Vector2.Angle(Vector2.up, 方向);
        // 如果x轴的方向在某个方向上面超出了一点值，那么角度就必须向反方向进行旋转(负数)
        if (方向.x > 0)
        {
            // Vector2.Angle is unsigned (0..180), so the sign is added here to match Unity's
            // counterclockwise z rotation. Example: a target straight right gives Angle 90 and a
            // result of -90, while straight left stays at 90.
            角度 = -角度;
        }
        return 角度;
    }
    // 相对位置计算方法
    public Vector2 相对位置方法(float 相对角度,float 相对距离)
    {
        // 计算相对角度
        float 发射角度 = 相对角度 - 角度;

        // The world direction is the relative angle minus the object's own z angle, in radians,
        // measured clockwise from up because x uses sine. Example: with 角度 90 (facing left) and
        // 相对角度 0, sin and cos of -90° give (-1, 0), the facing direction.
        float 角度值 = Mathf.PI * 发射角度 / 180;
        // 直角三角形函数
        // 一定要注意是y轴的值还是x轴的值
        float X = Mathf.Sin(角度值);
        float Y = Mathf.Cos(角度值);
        Vector2 相对位置 = new Vector2(X, Y);
        return 相对位置 * 相对距离;
    }
    // 前进函数
    protected void 前进函数(float 距离)
    {
        // Relative angle 0 is the object's own facing, so this moves it along its local up by 距离.
        位置 += 相对位置方法(0, 距离);
    }
    // 玩家控制器的角度同步方法
    /// <summary>
    /// 角度同步方法
    /// 对本对象的角度进行角度同步
    /// </summary>
    protected void 角度同步方法()
    {
        // 玩家控制器.玩家 must exist; its full rotation overwrites this object's own.
        transform.rotation = 玩家控制器.玩家.transform.rotation;
    }
    /// <summary>
    /// 坐标转动方法
    /// 如果目标坐标需要更改的话，需要在赋值时添加一个float值类型
    /// 该函数用于通过获取指定对象的向量坐标和角度计算，并返回计算值
    /// </summary>
    /// <param name="坐标">指定对象的向量坐标</param>
    /// <param name="角度">指定的角度</param>
    protected static Vector2 坐标转动方法(Vector2 坐标, float 角度)
    {
        // y轴朝上
        // 获取对象的y方向上的线向量与to坐标之间的夹角度数
        // 从y轴上，向反时钟演化的，角度和数值增大
        // 从y轴上，向顺时钟演化的，角度和数值减少  
        float 坐标角度 = Vector2.Angle(Vector2.up, 坐标);
        // 如果x轴为非正数
        // 坐标角度为一个正数
        if (坐标.x > 0)
        {
            // 那么这个坐标角度就必须取反
            // 当x轴为正数时，坐标角度为负数
            坐标角度 = -坐标角度;
        }
        // 计算坐标向量的magnitude方法
        // X平方+Y平方开根号
        // 也就是对象一和对象二之间的直线向量距离
        float 直线距离 = 坐标.magnitude;
        // 角度
        float 角度值 = Mathf.PI * (角度 + 坐标角度) / 180;

        // 计算angle所对应的Z轴直角三角函数的值
        // X等于这个Z角度的正弦乘以向量距离
        // 正弦=对边/斜边
        // Y等于这个Z角度的余弦乘以向量距离
        // 余弦=临边/斜边
        float X = Mathf.Sin(角度值);
        // Rebuilds the vector mirrored left to right, then turned clockwise by 角度, with the same
        // length: (1,0) comes back as (-1,0), and (0,1) turned by 90 gives roughly (1,0).
        // 玩家控制器.移动控制函数 reads it so: a positive x turns counterclockwise.
        float Y = Mathf.Cos(角度值);
        // 用一个新的向量来放旋转后的向量值
        return new Vector2(X, Y) * 直线距离;
    }
    /// <summary>
    /// 数值限制方法
    /// 该函数用于对指定数值进行约束
    /// </summary>
    /// <param name="数值">指定的数值</param>
    /// <param name="最小值">指定的最小值</param>
    /// <param name="最大值">指定的最大值</param>
    public static Vector2 数值限制方法(Vector2 数值, float 最小值, float 最大值)
    {
        // Each axis goes through the float overload, so a NaN component becomes 0 by itself.
        数值.x = 数值限制方法(数值.x, 最小值, 最大值);
        数值.y = 数值限制方法(数值.y, 最小值, 最大值);
        return new Vector2(数值.x, 数值.y);
    }
    /// <summary>
    /// 数值限制方法
    /// 该函数用于对指定数值进行约束
    /// </summary>
    /// <param name="数值">指定的数值</param>
    /// <param name="最小值">指定的最小值</param>
    /// <param name="最大值">指定的最大值</param>
    public static float 数值限制方法(float 数值, float 最小值, float 最大值)
    {
        // 如果数值是NaN
        if (float.IsNaN(数值))
        {
            // NaN returns 0 before the range is checked, so with bounds 1..2 a NaN input still
            // gives 0.
            return 0;
        }
        // 如果最大值小于最小值
        if (最大值 < 最小值)
        {
            // 那么最大值也等于最小值
            最大值 = 最小值;
        }
        // When the bounds were swapped, the maximum has been raised to the minimum, so the minimum
        // is returned. Example: (5, 3, 1) becomes bounds 3..3 and returns 3.
        if (数值 < 最小值)
        {
            数值 = 最小值;
        }
        if (数值 > 最大值)
        {
            数值 = 最大值;
        }
        return 数值;
    }
    /// <summary>
    /// 数值限制方法
    /// 该函数用于对指定数值进行约束
    /// </summary>
    /// <param name="数值">指定的数值</param>
    /// <param name="最小值">指定的最小值</param>
    public static float 数值限制方法(float 数值, float 最小值)
    {
        // 如果数值是NaN
        if (float.IsNaN(数值))
        {
            // Unlike the three-argument version, NaN here returns the lower bound.
            return 最小值;
        }
        if (数值 < 最小值)
        {
            数值 = 最小值;
        }
        return 数值;
    }
    /// <summary>
    /// 数值限制方法
    /// 该函数用于对指定数值进行约束
    /// </summary>
    /// <param name="数值">指定的数值</param>
    /// <param name="最小值">指定的最小值</param>
    /// <param name="最大值">指定的最大值</param>
    public static int 数值限制方法(int 数值, int 最小值, int 最大值)
    {
        // 如果最大值小于最小值
        if (最大值 < 最小值)
        {
            // 那么最大值等于最小值
            最大值 = 最小值;
        }
        if (数值 < 最小值)
        {
            数值 = 最小值;
        }
        if (数值 > 最大值)
        {
            数值 = 最大值;
        }
        return 数值;
    }
    /// <summary>
    /// 数值限制方法
    /// </summary>
    public static int 数值限制方法(int 数值, int 最小值)
    {
        if (数值 < 最小值)
        {
            数值 = 最小值;
        }
        return 数值;
    }
    // 距离计算
    // 使用静态方法计算
    public static float 距离方法(Vector2 位置1, Vector2 位置2)
    {
        return Vector2.Distance(位置1, 位置2);
    }
    public float 距离方法(Vector2 目标位置)
    {
        return Vector2.Distance(位置, 目标位置);
    }
    public float 距离方法(二维父控制器 目标对象)
    {
        return Vector2.Distance(位置, 目标对象.位置);
    }
    public float 距离方法()
    {
        // 玩家距离 uses this overload, so 玩家控制器.玩家 must exist when it refreshes.
        return Vector2.Distance(位置, 玩家控制器.玩家.位置);
    }
    /// <summary>
    /// 随机数
    /// </summary>
    protected static float 随机数
    {
        get
        {
            // Unity's float Range includes both ends, so both 0 and 1 can come out.
            return Random.Range(0, 1.0f);
        }
    }
    /// <summary>
    /// 正负随机数
    /// </summary>
    protected static float 正负随机数
    {
        get
        {
            return Random.Range(-1f, 1f);
        }
    }
    // 随机位置函数
    protected Vector2 随机位置函数(float 最近距离, float 最远距离)
    {
        // Drawing the squared radius evenly and then taking the root spreads points evenly over
        // the ring's area instead of bunching them near the inner edge. Example: 1..2 draws from
        // 1..4, and a draw of 2.25 gives radius 1.5.
        float 随机距离 = Mathf.Sqrt(Random.Range(最近距离 * 最近距离, 最远距离 * 最远距离));
        float 随机角度 = 随机数 * 360;
        return 相对位置方法(随机角度, 随机距离);
    }
    // 随机迁移函数
    protected void 迁移到玩家附近函数(float 最近距离, float 最远距离)
    {       
        // The ring is centred on the player, not on this object.
        位置 = 玩家控制器.玩家.位置 + 随机位置函数(最近距离, 最远距离);
    }
    protected static float 屏幕比例
    {
        get
        {
            // Static, so all subclasses share one cached value. The initial -1 forces a read on
            // first access, and after that the ratio is re-read at most once per second.
            if (屏幕比例刷新时间 < 当前时间)
            {
                屏幕比例刷新时间 = 当前时间 + 1;
                // The cast keeps the division in floats: 1920 by 1080 gives about 1.78, where
                // integer division would give 1.
                所属屏幕比例 = (float)Screen.width / Screen.height;
            }
            return 所属屏幕比例;
        }
    }
    // 隐藏对象
    // 隐藏方法
    public void 隐藏方法()
    {
        gameObject.SetActive(false);
    }
    // 显示对象
    // 显示方法
    public void 显示方法()
    {
        gameObject.SetActive(true);
    }
    // 隐藏包含自身在内的全部子对象
    public void 全部隐藏方法()
    {
        // Each descendant is deactivated itself, not only the root, so a later 显示方法 on the root
        // alone leaves the children hidden; 全部显示方法 brings them back.
        子元件更改显示函数(transform, false);
    }
    // 显示包含自身在内的全部子对象
    // 全部显示方法
    public void 全部显示方法()
    {
        子元件更改显示函数(transform, true);
    }
    // 子元件更改显示函数
    // 该函数递归地更改所有子元件的显示状态
    private void 子元件更改显示函数(Transform 对象, bool 状态)
    {
        // 遍历当前对象的所有子元件
        for (int 序号 = 0; 序号 < 对象.childCount; 序号++)
        {
            // Children are handled before their parent, depth first.
            Transform 子元件 = 对象.GetChild(序号);
            // 递归调用，更改子元件的状态
            子元件更改显示函数(子元件, 状态);
        }
        // 更改当前对象的状态
        对象.gameObject.SetActive(状态);
    }
    // 晃动函数
    protected void 晃动函数()
    {
        // A bounded random walk: the speed steps by -1..1 and stays within -3..3, so brightness
        // moves by at most 0.03 per call and stays within 0.5..2.
        晃动速度 += 正负随机数;
        晃动速度 = 数值限制方法(晃动速度, -3, 3);
        晃动亮度 += 晃动速度 / 100;
        晃动亮度 = 数值限制方法(晃动亮度, 0.5f, 2);
        颜色刷新函数();
    }
}
