/*
 * Copies the parent hit point's color, brightness and alpha every frame, then adds its own
 * flicker.
 */
using UnityEngine;
public class 拖尾控制器 : 二维父控制器
{
    public 伤害点控制器 伤害点;
    // 开始方法
    void Start()
    {
        伤害点 = transform.parent.GetComponent<伤害点控制器>();
        材质初始化函数();
    }
    // 定期刷新方法
    void Update()
    {
        底色 = 伤害点.底色;
        亮度 = 伤害点.亮度;
        透明 = 伤害点.透明;
        晃动函数();
    }
}
