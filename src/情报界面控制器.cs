/*
 * Shows the intel panel and fills its text from the list chosen by the static 类型, which starts at
 * 操作 and keeps its value between openings. 自身 and 内容 are set in Awake, so the static methods work
 * only after a frame has woken this component.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 情报界面,屏幕上只有一个
/// 按所选的类型,列出已出现的词条,打开即算已读
/// </summary>
public class 情报界面控制器 : 二维父控制器
{
    private static 情报界面控制器 自身;
    private static Text 内容;
    private static 情报类型枚举 类型 = 情报类型枚举.操作;
    private void Awake()
    {
        自身 = this;
        内容 = transform.Find("内容").GetComponent<Text>();
    }
    public static void 开启方法()
    {
        自身.显示方法();
        // Any value without its own case falls back to the 操作 list.
        List<情报控制器> 数组 = 情报控制器.操作数组;
        switch (类型)
        {
            case 情报类型枚举.技巧:
                数组 = 情报控制器.技巧数组;
                break;
            case 情报类型枚举.剧情:
                数组 = 情报控制器.剧情数组;
                break;
            case 情报类型枚举.花絮:
                数组 = 情报控制器.花絮数组;
                break;
        }
        string 文字 = "";
        foreach (情报控制器 情报 in 数组)
        {
            if (情报.出现状态)
            {
                文字 += "【" + 情报.名字 + "】\n" + 情报.内容 + "\n\n";
                情报.阅读状态 = true;
            }
        }
        内容.text = 文字;
    }
    public static void 关闭方法()
    {
        自身.隐藏方法();
    }
    public static void 操作状态方法()
    {
        类型 = 情报类型枚举.操作;
    }
    public static void 技巧状态方法()
    {
        类型 = 情报类型枚举.技巧;
    }
    public static void 剧情状态方法()
    {
        类型 = 情报类型枚举.剧情;
    }
    public static void 花絮状态方法()
    {
        类型 = 情报类型枚举.花絮;
    }
}
