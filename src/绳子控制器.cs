/*
 * Each rope registers itself in 绳子主控制器.绳子数组 and stays hidden until 随机颜色方法 gives it a random tint
 * and brightness and shows it.
 */
using UnityEngine;

public class 绳子控制器 : 二维父控制器
{
    private void Start()
    {
        绳子主控制器.绳子数组.添加方法(this);
        材质初始化函数();
        透明 = 0.1f;
        亮度 = 随机数 * .5f + .75f;
        隐藏方法();
    }
    public void 随机颜色方法()
    {
        底色 = new Color(0.5f + 随机数, 0.5f + 随机数, 0.5f + 随机数);
        亮度 = 随机数 * 10;
        显示方法();
        颜色刷新函数();
    }
}
