/*
 * Builds the game's objects in code and then drives them with frames read from text lines. 构建方法
 * creates root objects through 根对象函数, which also records them in 根对象数组, and nests children with
 * 子对象函数. The frame loop keeps components in the order they were added, and that order decides
 * which one updates first within a frame. 输入行方法 parses a line into a frame count and touch points,
 * 运行方法 loads them into Input and runs Loop.Frame, and 状态行方法 reports the player afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 启动程序
/// 用代码搭出脚本会查找的对象(不写场景文件),再按输入的触摸运行帧
/// </summary>
public static class 场景
{
    // 搭好的根对象,给测试查找
    public static readonly List<GameObject> 根对象数组 = new List<GameObject>();

    /// <summary>
    /// 丢掉旧的对象,搭出玩家,敌人,树,摄像机和三个界面
    /// </summary>
    public static void 构建方法()
    {
        // Clearing the loop's components and the quit flag first means that a second build stops
        // the old objects from updating and lets the new run go on after an earlier quit.
        Loop.NewScene();
        根对象数组.Clear();
        GameObject 玩家 = 角色函数<玩家控制器>("玩家");
        // The camera is a child of the player, so it starts at the player's position and is
        // carried along whenever the player's position is set.
        GameObject 摄像机 = 子对象函数(玩家, "角色摄像机");
        摄像机.AddComponent<Camera>();
        摄像机.AddComponent<AudioSource>();
        摄像机.AddComponent<角色摄像机控制器>();
        GameObject 绳子主 = 子对象函数(玩家, "绳子主");
        // All 15 segments share one name, so a lookup by name reaches only the first of them;
        // 绳子主控制器 is added after all of them.
        for (int i = 0; i < 15; i++)
        {
            绘制对象函数<绳子控制器>(子对象函数(绳子主, "绳子"));
        }
        绳子主.AddComponent<绳子主控制器>();
        for (int i = 0; i < 100; i++)
        {
            // Each of the 100 enemies is a root object with the full set of character children
            // built by 角色函数.
            角色函数<敌人控制器>("敌人");
        }
        // 敌人主 is created only after all 100 enemies exist, so its component runs after theirs in
        // each frame step.
        根对象函数("敌人主").AddComponent<敌人主控制器>();
        for (int i = 0; i < 20; i++)
        {
            绘制对象函数<树控制器>(根对象函数("树"));
        }
        GameObject 场景摄像机 = 根对象函数("场景摄像机");
        场景摄像机.AddComponent<Camera>();
        场景摄像机.AddComponent<场景摄像机控制器>();
        主界面函数();
        GameObject 设定界面 = 根对象函数("设定界面");
        // The six buttons at x=1400 fill y=800 down to 300, and 关闭 sits just below them at y=200.
        按钮组函数(设定界面, 1400, "亮度", "音乐", "震动", "晃动", "重新开始", "退出游戏");
        按钮函数(设定界面, "关闭", 1400, 200);
        设定界面.AddComponent<设定界面控制器>();
        GameObject 情报界面 = 根对象函数("情报界面");
        // Four buttons fill y=800 down to 500, while 关闭 still sits at y=200, leaving a gap.
        按钮组函数(情报界面, 1700, "操作", "技巧", "剧情", "花絮");
        按钮函数(情报界面, "关闭", 1700, 200);
        子对象函数(情报界面, "内容").AddComponent<Text>();
        情报界面.AddComponent<情报界面控制器>();
    }

    // 按钮在先,主界面控制器在后,同一帧里按钮先响应
    private static void 主界面函数()
    {
        GameObject 主界面 = 根对象函数("主界面");
        string[] 菜单按钮 = { "菜单", "继续", "情报", "回家" };
        for (int i = 0; i < 菜单按钮.Length; i++)
        {
            // The menu column stands at x=100 and grows upward: 菜单 at 100, 继续 at 250, 情报 at 400,
            // 回家 at 550.
            按钮函数(主界面, 菜单按钮[i], 100, 100 + i * 150);
        }
        string[] 装备按钮 = { "轻装", "重武", "长武", "重甲", "大盾" };
        for (int i = 0; i < 装备按钮.Length; i++)
        {
            // The equipment row lies at y=950, with x running from 400 to 1200 in steps of 200.
            按钮函数(主界面, 装备按钮[i], 400 + i * 200, 950);
        }
        string[] 属性数组 = { "命中", "冲击", "穿透", "闪避", "格挡", "防护" };
        按钮组函数(主界面, 400, 属性数组);
        // Find relies on the buttons made above, and each red dot starts at its button's position.
        子对象函数(主界面.transform.Find("菜单").gameObject, "红点").AddComponent<Image>();
        子对象函数(主界面.transform.Find("情报").gameObject, "红点").AddComponent<Image>();
        foreach (string 属性 in 属性数组)
        {
            // Every attribute gets two bars named after it, for example 命中条 and 后备命中条.
            子对象函数(主界面, 属性 + "条").AddComponent<Image>();
            子对象函数(主界面, "后备" + 属性 + "条").AddComponent<Image>();
        }
        子对象函数(主界面, "遮罩").AddComponent<Image>();
        子对象函数(主界面, "黑屏遮罩").AddComponent<Image>();
        foreach (string 文字 in new[] { "文字", "俘虏文字", "整备文字" })
        {
            子对象函数(主界面, 文字).AddComponent<Text>();
        }
        主界面.AddComponent<主界面控制器>();
    }

    // 一列按钮,从 y=800 起每个往下 100
    private static void 按钮组函数(GameObject 父对象, float x, params string[] 名字数组)
    {
        for (int i = 0; i < 名字数组.Length; i++)
        {
            按钮函数(父对象, 名字数组[i], x, 800 - i * 100);
        }
    }

    // 按钮:图片加按钮控制器,子对象 文字 一开始就是按钮的名字
    private static void 按钮函数(GameObject 父对象, string 名字, float x, float y)
    {
        GameObject 按钮 = 子对象函数(父对象, 名字);
        // The position is set before the text child is made, so the child copies the button's
        // final position.
        按钮.transform.position = new Vector2(x, y);
        按钮.AddComponent<Image>();
        // The text is set outside a frame, so no text line is printed for it.
        子对象函数(按钮, "文字").AddComponent<Text>().text = 名字;
        // 按钮控制器 passes this child's text on when the button is pressed, so the button's name also
        // serves as its command.
        按钮.AddComponent<按钮控制器>();
    }

    // 角色:玩家和敌人共有的子对象
    private static GameObject 角色函数<T>(string 名字) where T : 角色父控制器, new()
    {
        GameObject 角色 = 根对象函数(名字);
        // The character's own Renderer comes first and the controller T comes last, so T follows
        // all of its parts in the loop's order.
        角色.AddComponent<Renderer>();
        绘制对象函数<护甲原色控制器>(子对象函数(角色, "护甲"));
        foreach (string 颜色 in new[] { "红色", "绿色", "蓝色" })
        {
            绘制对象函数<护甲色点控制器>(子对象函数(角色, 颜色));
        }
        绘制对象函数<亮点控制器>(子对象函数(角色, "亮点"));
        绘制对象函数<暗点控制器>(子对象函数(角色, "暗点"));
        // Six damage points share one name, and each one has its own trail child.
        for (int i = 0; i < 6; i++)
        {
            GameObject 伤害点 = 绘制对象函数<伤害点控制器>(子对象函数(角色, "伤害点"));
            GameObject 拖尾 = 子对象函数(伤害点, "拖尾");
            拖尾.AddComponent<TrailRenderer>();
            拖尾.AddComponent<拖尾控制器>();
        }
        角色.AddComponent<T>();
        return 角色;
    }

    /// <summary>
    /// Adds a Renderer before T and returns the same object, so a call can wrap 子对象函数 or 根对象函数
    /// directly.
    /// </summary>
    private static GameObject 绘制对象函数<T>(GameObject 对象) where T : 二维父控制器, new()
    {
        对象.AddComponent<Renderer>();
        对象.AddComponent<T>();
        return 对象;
    }

    private static GameObject 根对象函数(string 名字)
    {
        GameObject 对象 = new GameObject(名字);
        // Only root objects go into 根对象数组; children are reached through their parents.
        根对象数组.Add(对象);
        return 对象;
    }

    private static GameObject 子对象函数(GameObject 父对象, string 名字)
    {
        GameObject 对象 = new GameObject(名字);
        对象.transform.SetParent(父对象.transform);
        // The child starts at its parent's world position, and moving the parent later moves the
        // child too.
        对象.transform.position = 父对象.transform.position;
        return 对象;
    }

    /// <summary>
    /// 运行若干帧,每帧都按着这些触摸点(屏幕像素,左下角为原点);第一个点同时是按住的鼠标
    /// </summary>
    public static void 运行方法(int 帧数, params Vector2[] 触摸点)
    {
        // There is one touch per point, and it stays unchanged for every frame of the run. No
        // points means no touches and a released mouse, while mousePosition keeps its last value.
        Touch[] 触摸数组 = new Touch[触摸点.Length];
        for (int i = 0; i < 触摸点.Length; i++)
        {
            触摸数组[i].position = 触摸点[i];
        }
        Input.touches = 触摸数组;
        Input.mouseButtonHeld = 触摸点.Length > 0;
        if (触摸点.Length > 0)
        {
            Input.mousePosition = 触摸点[0];
        }
        // The loop stops early once quitting is requested, for example by a button pressed in an
        // earlier frame of the same run.
        for (int i = 0; i < 帧数 && !Application.quitRequested; i++)
        {
            Loop.Frame();
        }
    }

    /// <summary>
    /// 读一行输入:"N [x y]..." 运行 N 帧,以 # 开头的行跳过;返回是否已退出游戏
    /// </summary>
    public static bool 输入行方法(string 行)
    {
        // A null separator array splits on any whitespace, and empty pieces are dropped, so runs
        // of spaces are accepted.
        string[] 词 = 行.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (词.Length == 0 || 词[0].StartsWith("#"))
        {
            return Application.quitRequested;
        }
        try
        {
            List<Vector2> 触摸点 = new List<Vector2>();
            // Numbers after the count are taken in pairs, and a lone last number is ignored. For
            // example, "5 100 250 900" runs 5 frames touching (100, 250).
            for (int i = 1; i + 1 < 词.Length; i += 2)
            {
                触摸点.Add(new Vector2(float.Parse(词[i], CultureInfo.InvariantCulture), float.Parse(词[i + 1], CultureInfo.InvariantCulture)));
            }
            // Every number is parsed before this call, so a malformed line runs no frames.
            运行方法(int.Parse(词[0]), 触摸点.ToArray());
        }
        catch (FormatException)
        {
            Console.WriteLine("看不懂这一行,格式是: N [x y]...");
            return Application.quitRequested;
        }
        // The status line is printed only after frames have run.
        Console.WriteLine(状态行方法());
        return Application.quitRequested;
    }

    public static string 状态行方法()
    {
        玩家控制器 玩家 = 玩家控制器.玩家;
        // InvariantCulture keeps the decimal point a dot, whatever the machine's locale.
        return string.Format(CultureInfo.InvariantCulture, "帧 {0} 玩家 ({1:F2}, {2:F2}) 角度 {3:F1} 状态 {4} 防御 {5:F2}",
            Time.frameCount, 玩家.位置.x, 玩家.位置.y, 玩家.角度, 玩家.状态, 玩家.装备.最大防御);
    }
}
