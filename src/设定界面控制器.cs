/*
 * Holds four static switches that other code reads, and mirrors them on the settings buttons each
 * time the panel opens: on shows brightness 2 and off shows 0.3. Only the music switch is toggled
 * here, and it starts or stops music at once through 角色摄像机控制器. Quitting and restarting are handed
 * to Application and 主界面控制器. 自身 and the buttons are found in Awake, so opening the panel needs a
 * frame to have run first.
 */
using UnityEngine;

/// <summary>
/// 设定界面,屏幕上只有一个
/// 亮度,音乐,震动,晃动四个开关,以及重新开始和退出游戏
/// </summary>
public class 设定界面控制器 : 二维父控制器
{
    private static 设定界面控制器 自身;
    public static bool 亮度状态 = false;
    public static bool 音乐状态 = true;
    public static bool 震动状态 = true;
    public static bool 晃动状态 = true;
    private static 按钮控制器 亮度按钮;
    private static 按钮控制器 音乐按钮;
    private static 按钮控制器 震动按钮;
    private static 按钮控制器 晃动按钮;
    private void Awake()
    {
        自身 = this;
        亮度按钮 = transform.Find("亮度").GetComponent<按钮控制器>();
        音乐按钮 = transform.Find("音乐").GetComponent<按钮控制器>();
        震动按钮 = transform.Find("震动").GetComponent<按钮控制器>();
        晃动按钮 = transform.Find("晃动").GetComponent<按钮控制器>();
    }
    public static void 开启方法()
    {
        自身.显示方法();
        开关显示函数(亮度按钮, 亮度状态);
        开关显示函数(音乐按钮, 音乐状态);
        开关显示函数(震动按钮, 震动状态);
        开关显示函数(晃动按钮, 晃动状态);
    }
    // 开着的开关高亮,关着的变暗
    private static void 开关显示函数(按钮控制器 按钮, bool 状态)
    {
        if (状态)
        {
            按钮.高亮方法();
        }
        else
        {
            按钮.变暗方法();
        }
    }
    public static void 关闭方法()
    {
        自身.隐藏方法();
    }
    public static void 音乐按钮点击响应函数()
    {
        音乐状态 = !音乐状态;
        if (音乐状态)
        {
            角色摄像机控制器.音乐播放方法();
        }
        else
        {
            角色摄像机控制器.音乐关闭方法();
        }
    }
    public static void 退出游戏方法()
    {
        Application.Quit();
    }
    public static void 重开游戏方法()
    {
        主界面控制器.游戏重新开始方法();
    }
}
