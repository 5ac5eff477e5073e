/*
 * Compares this frame's touch state with the previous one and acts only on the frame in which a
 * touch begins within 50 of the button, passing its current text to 主界面控制器; the brightness methods
 * change only how it looks.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 界面按钮
/// 触摸或点击开始的那一帧,落在按钮附近,就把按钮上的文字交给主界面控制器处理
/// </summary>
public class 按钮控制器 : 二维父控制器
{
    // 按钮的点击半径
    private const float 点击半径 = 50;
    private Text 文字;
    // 上一帧的触摸状态,用来找出触摸开始的那一帧
    private bool 触摸状态;
    private void Awake()
    {
        材质初始化函数();
        亮度 = 1;
        文字 = transform.Find("文字").GetComponent<Text>();
    }
    private void Update()
    {
        bool 当前触摸状态 = 主界面控制器.触摸判断方法();
        // 变暗的按钮依然可以点击,比如重新打开一个被关掉的强化
        if (当前触摸状态 && !触摸状态 && 主界面控制器.触摸点按钮距离方法(位置) < 点击半径)
        {
            主界面控制器.按钮点击响应方法(文字.text);
        }
        触摸状态 = 当前触摸状态;
    }
    public void 变暗方法()
    {
        亮度 = 0.3f;
    }
    public void 正常方法()
    {
        亮度 = 1;
    }
    public void 高亮方法()
    {
        亮度 = 2;
    }
    public void 文字更改方法(string 内容)
    {
        文字.text = 内容;
    }
}
