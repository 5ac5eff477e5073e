/*
 * Test helpers that relaunch the game into a known state and then drive it. 启动方法 clears the save
 * and the static settings before 场景.构建方法 runs, and 新游戏方法 then runs the opening frames. The touch
 * and lookup helpers use the same 场景 calls that the tests use.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// 每个测试像新启动一样:存档放在临时文件夹,时间先走过存档的 5 秒间隔,再用启动程序搭场景
/// </summary>
public static class 测试场景
{
    /// <summary>
    /// Set once in the static constructor after persistentDataPath, and deleted by 启动方法 unless the
    /// save is kept.
    /// </summary>
    public static readonly string 存档路径;

    static 测试场景()
    {
        // 数据类.路径 在第一次用到时就定下,所以最先设好
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "二维动作游戏测试-" + Environment.ProcessId);
        存档路径 = Path.Combine(Application.persistentDataPath, "数据.sav");
    }

    /// <summary>
    /// 新启动一局:默认删掉存档(第一次启动),跑完开场的黑屏回家
    /// </summary>
    public static void 新游戏方法(bool 保留存档 = false)
    {
        启动方法(保留存档);
        场景.运行方法(250);
    }

    /// <summary>
    /// 搭好场景,还没有运行;设定回到启动时的样子
    /// </summary>
    public static void 启动方法(bool 保留存档)
    {
        if (!保留存档)
        {
            // 像刚装好的游戏:没有存档,也从没打开过存档
            File.Delete(存档路径);
            数据类.字节读取 = null;
        }
        // 两次启动之间过去 5 秒以上,存档的读写间隔已过
        Loop.NewScene();
        场景.运行方法(260);
        // These settings are static, so they carry over from one test to the next unless they are
        // reset here before the scene is built.
        主界面控制器.设定界面状态 = false;
        主界面控制器.情报界面状态 = false;
        设定界面控制器.音乐状态 = true;
        设定界面控制器.震动状态 = true;
        设定界面控制器.晃动状态 = true;
        主界面控制器.俘虏失去方法();
        Input.acceleration = new Vector3(0, 0, 0);
        场景.构建方法();
    }

    /// <summary>点一下界面上的按钮:先松开一帧,再在按钮的位置按住两帧</summary>
    public static void 点击方法(string 界面, string 按钮)
    {
        场景.运行方法(1);
        // The button's transform position is used directly as the touch point.
        场景.运行方法(2, 按钮对象(界面, 按钮).transform.position);
    }

    public static 按钮控制器 按钮对象(string 界面, string 按钮)
    {
        return 界面对象(界面, 按钮).GetComponent<按钮控制器>();
    }

    // 按路径"父/子"找到界面上的对象
    public static GameObject 界面对象(string 界面, string 路径)
    {
        Transform 对象 = 根对象(界面).transform;
        // Each segment is looked up among the current object's direct children, so 界面对象("主界面",
        // "菜单/文字") goes from the root 主界面 to 菜单 and then to 文字. A missing name makes Find return
        // null, and the next step throws.
        foreach (string 名字 in 路径.Split('/'))
        {
            对象 = 对象.Find(名字);
        }
        return 对象.gameObject;
    }

    /// <summary>运行并收下这期间打印的内容</summary>
    public static string 输出方法(Action 动作)
    {
        TextWriter 原输出 = Console.Out;
        StringWriter 输出 = new StringWriter();
        Console.SetOut(输出);
        try
        {
            动作();
        }
        finally
        {
            // Restoring in finally keeps a failing assertion inside 动作 from leaving Console
            // redirected for later tests.
            Console.SetOut(原输出);
        }
        return 输出.ToString();
    }

    public static 玩家控制器 玩家
    {
        get { return 玩家控制器.玩家; }
    }

    public static GameObject 根对象(string 名字)
    {
        // Returns the first root object whose name equals 名字.
        return 场景.根对象数组.Find(对象 => 对象.name == 名字);
    }

    /// <summary>离家远一点,敌人不会因为靠近家而重生</summary>
    public static void 出门方法()
    {
        玩家.位置 = new Vector2(0, 300);
        场景.运行方法(60);
    }

    /// <summary>取一个敌人,放在玩家旁边</summary>
    public static 敌人控制器 身边敌人方法(Vector2 偏移)
    {
        // Always takes the enemy at index 0 and casts it to 敌人控制器.
        敌人控制器 敌人 = (敌人控制器)敌人主控制器.敌人数组.获取方法(0);
        // The offset is added to the player's current position; a player at (0, 300) with offset
        // (0, 0.9) gives (0, 300.9).
        敌人.位置 = 玩家.位置 + 偏移;
        return 敌人;
    }
}
