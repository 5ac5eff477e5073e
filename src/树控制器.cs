/*
 * A background tree that follows the player's rotation. When the player gets farther than 1.5
 * times its size, it is rebuilt with a random color and scale in a ring around the player.
 */
using UnityEngine;
public class 树控制器 : 二维父控制器
{
    // 树高度
    private const float 树高度 = 1.3f;
    // 大小
    private float 大小;
    // 开始方法
    private void Start()
    {
        材质初始化函数();
        透明 = 0.0025f;
        亮度 = 30;
        重建函数(); // 方法初始化
        迁移到玩家附近函数(0, 大小 * 1.5f);
    }
    private void Update()
    {
        if (设定界面控制器.亮度状态)
        {
            透明 = 0.005f;
        }
        else
        {
            透明 = 0.0025f;
        }
        if (玩家距离 > 大小 * 1.5f)
        {
            重建函数();
        }
        角度同步方法();
    }
    // 重建函数
    private void 重建函数()
    {
        红色 = 随机数 * 6 - 2;
        绿色 = 随机数 * 6 - 2;
        蓝色 = 随机数 * 6 - 2;
        // Squaring the random value favours small trees: the scale runs from 10 to 210, with a
        // median of about 60.
        比例 = 随机数 * 随机数 * 200 + 10;
        大小 = 树高度 * 比例 * 屏幕比例;
        迁移到玩家附近函数(大小, 大小 * 1.5f);
    }
}
