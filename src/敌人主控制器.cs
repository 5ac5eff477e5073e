/*
 * Keeps static lists of all enemies and of those near the player, and answers hit, capture,
 * targeting, crowding and ramming queries against the near list. Once a second each enemy is
 * sorted by player distance. Beyond 160 units it respawns. Beyond 20 it goes to sleep if normal,
 * or respawns if it is neither normal nor asleep and is fleeing. Within 20 it joins the active
 * list and wakes. The queries therefore see a list up to a second old.
 */
using UnityEngine;
public class 敌人主控制器 : 二维父控制器
{
    public static 对象数组 敌人数组;
    private static 对象数组 激活数组;
    // 敌人复活距离
    private static readonly float 休眠距离 = 20;
    // 休眠判定时间
    private float 休眠判定时间;
    private void Awake()
    {
        // Both lists hold at most 500 entries and are recreated whenever an instance wakes.
        敌人数组 = new 对象数组(500);
        激活数组 = new 对象数组(500);
    }
    void Update()
    {
        if (当前时间 > 休眠判定时间)
        {
            休眠判定函数();
            休眠判定时间 = 当前时间 + 1;
        }
    }
    private void 休眠判定函数()
    {
        // The active list is rebuilt from scratch on every pass.
        激活数组.清除方法();
        for (int i = 0; i < 敌人数组.数量; i++)
        {
            敌人控制器 敌人 = (敌人控制器)敌人数组.获取方法(i);
            // 玩家距离 is itself cached per enemy for a second, so this value may be up to that old.
            float 距离 = 敌人.玩家距离;
            // 20 × 8 = 160 units is the respawn limit.
            if (距离 > 休眠距离 * 8)
            {
                敌人.重生方法();
            }
            else if (距离 > 休眠距离)
            {
                // A 正常 enemy is promoted to sleep once it is out of range.
                if (敌人.状态 == 角色状态枚举.正常)
                {
                    敌人.状态 = 角色状态枚举.休眠;
                }
                else if (敌人.状态 != 角色状态枚举.休眠 && 敌人.移动状态 == 移动状态枚举.逃跑)
                {
                    敌人.重生方法();
                }
            }
            else
            {
                激活数组.添加方法(敌人);
                if (敌人.状态 == 角色状态枚举.休眠)
                {
                    敌人.状态 = 角色状态枚举.正常;
                }
            }
        }
    }
    public static bool 命中判定方法(Vector2 攻击位置, 装备控制器 攻击者装备, float 武器亮度)
    {
        float 检测范围 = 0.5f;
        for (int i = 0; i < 激活数组.数量; i++)
        {
            敌人控制器 敌人 = (敌人控制器)激活数组.获取方法(i);
            if (敌人.状态 != 角色状态枚举.硬直 && 敌人.状态 != 角色状态枚举.死亡)
            {
                // 用真实相对对象位置判定
                if (敌人.距离方法(攻击位置) < 检测范围)
                {
                    // 被击中方法
                    敌人.被击中方法(攻击者装备, 武器亮度);
                    // Returns on the first enemy within 0.5 units, so one check damages at most
                    // one enemy; staggered and dead enemies are skipped.
                    return true;
                }
            }
        }
        return false;
    }
    public static 敌人控制器 捕获判定方法()
    {
        float 检测范围 = 1;
        for (int i = 0; i < 激活数组.数量; i++)
        {
            敌人控制器 敌人 = (敌人控制器)激活数组.获取方法(i);
            if (敌人.状态 == 角色状态枚举.死亡)
            {
                if (敌人.距离方法() < 检测范围)
                {
                    // Only dead enemies within 1 unit of the player qualify, and the first one in
                    // list order wins.
                    return 敌人;
                }
            }
        }
        return null;
    }
    public static 敌人控制器 玩家锁定目标方法()
    {
        // Starting at 10 means only living enemies closer than 10 units can be picked, and the
        // nearest of them is returned.
        float 距离 = 10;
        敌人控制器 对象 = null;
        for (int i = 0; i < 激活数组.数量; i++)
        {
            敌人控制器 敌人 = (敌人控制器)激活数组.获取方法(i);
            if (敌人.状态 != 角色状态枚举.死亡)
            {
                float 目标距离 = 敌人.距离方法();
                if (目标距离 < 距离)
                {
                    距离 = 目标距离;
                    对象 = 敌人;
                }
            }
        }
        return 对象;
    }
    public static 敌人控制器 拥挤判断方法(敌人控制器 对象)
    {
        float 检测范围 = 0.5f;
        for (int i = 0; i < 激活数组.数量; i++)
        {
            敌人控制器 敌人 = (敌人控制器)激活数组.获取方法(i);
            if (敌人 != 对象)
            {
                if (敌人.状态 != 角色状态枚举.死亡)
                {
                    if (敌人.距离方法(对象) < 检测范围)
                    {
                        return 敌人;
                    }
                }
            }
        }
        return null;
    }
    public static bool 冲撞判断方法()
    {
        float 检测范围 = 0.5f;
        for (int i = 0; i < 激活数组.数量; i++)
        {
            敌人控制器 敌人 = (敌人控制器)激活数组.获取方法(i);
            if (敌人.状态 != 角色状态枚举.死亡)
            {
                if (敌人.玩家距离 < 检测范围)
                {
                    // The first living enemy within 0.5 units of the player gets its hit effect,
                    // and the search stops there.
                    敌人.击中效果方法();
                    return true;
                }
            }
        }
        return false;
    }
}
