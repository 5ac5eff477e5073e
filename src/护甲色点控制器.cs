/*
 * A colored dot around a character. Each refresh resets the base to black and copies one channel
 * from the equipment, chosen by the object's name (红色, 绿色 or 蓝色), then drifts the dot on a damped
 * random orbit. While paused, only a player's dot keeps updating.
 */
using UnityEngine;
public class 护甲色点控制器 : 二维父控制器
{
    private 角色父控制器 角色;
    private Vector2 移动点;
    private Vector2 速度 = new Vector2(0,0);
    private void Start()
    {
        角色 = transform.parent.GetComponent<角色父控制器>();
        材质初始化函数();
        底色 = new Color(0,0,0);
        透明 = 0.03f;
        亮度 = 8;
    }
    // Update is called once per frame
    void Update()
    {
        if (暂停状态)
        {
            if (角色.玩家状态)
            {
                持续刷新函数();
            }
        }
        else
        {
            持续刷新函数();
        }
    }
    private void 持续刷新函数()
    {
        底色 = new Color(0, 0, 0);
        switch (name)
        {
            case "红色":
                红色 = 角色.装备.红色;
                break;
            case "绿色":
                绿色 = 角色.装备.绿色;
                break;
            case "蓝色":
                蓝色 = 角色.装备.蓝色;
                break;
        }
        if (角色.状态 != 角色状态枚举.死亡)
        {
            晃动函数();
        }
        移动刷新函数();
    }
    private void 移动刷新函数()
    {
        Vector2 方向矫正 = -移动点 / 10000 + new Vector2(正负随机数, 正负随机数) / 100000;
        速度 += 方向矫正;
        移动点 += 速度;
        速度 *= 0.99f;
        // Only the direction of the drifting point is used, so the dot sits 1/15 unit from the
        // character, or on it while the point is zero.
        Vector2 大小矫正 = 移动点.normalized / 15;
        位置 = 角色.位置 + 大小矫正;
    }
}
