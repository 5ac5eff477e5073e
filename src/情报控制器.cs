/*
 * Keeps the game's intel entries in four static lists and saves or restores their shown and read
 * flags. Each entry joins its list when it is constructed, so entries declared as static fields of
 * other classes exist only after those classes' static initializers have run, which 初始化方法 forces.
 * 全部词条 joins the lists in a fixed order, and the writer and the reader both walk that order over
 * the streams in 数据类. A failure on either side clears 数据类.正确数据状态.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 一条情报词条
/// 构造时把自己加入所属数组,游戏中满足条件时出现,在情报界面阅读
/// </summary>
public class 情报控制器
{
    public static List<情报控制器> 操作数组 = new List<情报控制器>();
    public static List<情报控制器> 技巧数组 = new List<情报控制器>();
    public static List<情报控制器> 剧情数组 = new List<情报控制器>();
    public static List<情报控制器> 花絮数组 = new List<情报控制器>();
    /// <summary>
    /// Static fields initialize in text order, so the lists above must stay declared before this
    /// entry; otherwise its constructor would add to a null list.
    /// </summary>
    public static 情报控制器 操作情报 = new 情报控制器(操作数组)
    {
        名字 = "操作",
        出现状态 = true,
        内容 = "在屏幕左半边按住拖动,就能移动.\n" +
        "向上拖前进,拖得越远跑得越快;向下拖后退;左右拖转向.\n" +
        "在屏幕右边按住,武器开始蓄力,越来越亮.\n" +
        "松开手指,就会出招.蓄力越久,伤害越高.\n" +
        "手指贴着屏幕左右边缘上下滑动,可以缩放镜头.\n" +
        "左右倾斜手机,可以转动镜头.\n" +
        "左下角是菜单,可以继续,查看情报,或者回家.\n" +
        "在家中打开菜单,可以升级和更换装备."
    };
    public string 名字;
    public string 内容;
    public bool 出现状态;
    public bool 阅读状态;
    public 情报控制器(List<情报控制器> 所属数组)
    {
        所属数组.Add(this);
    }
    /// <summary>
    /// A new list is built on every read, in the order 操作, 技巧, 剧情, 花絮.
    /// </summary>
    private static List<情报控制器> 全部词条
    {
        get
        {
            List<情报控制器> 词条数组 = new List<情报控制器>();
            foreach (List<情报控制器> 数组 in new[] { 操作数组, 技巧数组, 剧情数组, 花絮数组 })
            {
                词条数组.AddRange(数组);
            }
            return 词条数组;
        }
    }
    /// <summary>
    /// 运行声明情报词条的各个类的静态初始化,让读取存档之前所有词条都已登记
    /// </summary>
    public static void 初始化方法()
    {
        System.Type[] 类型数组 = { typeof(玩家控制器), typeof(敌人控制器), typeof(装备控制器), typeof(绳子主控制器), typeof(主界面控制器) };
        foreach (System.Type 类型 in 类型数组)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(类型.TypeHandle);
        }
    }
    /// <summary>
    /// 有任何已出现却未阅读的词条时,显示红点
    /// </summary>
    public static void 情报词条阅读判断方法()
    {
        主界面控制器.红点状态 = 全部词条.Exists(情报 => 情报.出现状态 && !情报.阅读状态);
    }
    /// <summary>
    /// 重新开始时,技巧,剧情,花絮全部回到未出现,未阅读
    /// </summary>
    public static void 情报重写方法()
    {
        // The 操作 entries are left out and keep their flags.
        foreach (List<情报控制器> 数组 in new[] { 技巧数组, 剧情数组, 花絮数组 })
        {
            foreach (情报控制器 情报 in 数组)
            {
                情报.出现状态 = false;
                情报.阅读状态 = false;
            }
        }
    }
    /// <summary>
    /// 写入词条数量,再逐条写入名字,出现状态,阅读状态
    /// </summary>
    public static void 全部写入方法()
    {
        try
        {
            List<情报控制器> 词条数组 = 全部词条;
            // For example, with 3 entries the record holds the count 3, followed by three triples
            // of name, shown flag and read flag.
            数据类.字节写入.Write(词条数组.Count);
            foreach (情报控制器 情报 in 词条数组)
            {
                数据类.字节写入.Write(情报.名字);
                数据类.字节写入.Write(情报.出现状态);
                数据类.字节写入.Write(情报.阅读状态);
            }
        }
        catch (System.Exception 异常)
        {
            Debug.Log(异常);
            数据类.正确数据状态 = false;
        }
    }
    /// <summary>
    /// 按名字找回词条;存档中找不到的词条保持原样
    /// </summary>
    public static void 全部读取方法()
    {
        // 第一次启动时还没有打开过存档,没有可读的
        if (数据类.字节读取 == null)
        {
            return;
        }
        try
        {
            List<情报控制器> 词条数组 = 全部词条;
            int 数量 = 数据类.字节读取.ReadInt32();
            for (int i = 0; i < 数量; i++)
            {
                string 名字 = 数据类.字节读取.ReadString();
                bool 出现状态 = 数据类.字节读取.ReadBoolean();
                bool 阅读状态 = 数据类.字节读取.ReadBoolean();
                // Every entry with that name takes the saved flags, while a saved name that
                // matches no entry is read and skipped.
                foreach (情报控制器 情报 in 词条数组.FindAll(词条 => 词条.名字 == 名字))
                {
                    情报.出现状态 = 出现状态;
                    情报.阅读状态 = 阅读状态;
                }
            }
        }
        catch (System.Exception 异常)
        {
            Debug.Log(异常);
            数据类.正确数据状态 = false;
        }
    }
}
