/*
 * A hit point attached to a character. It registers itself in the parent's 伤害点数组, follows the
 * character's attack point with a damped spring each physics step, and takes the weapon color and
 * flicker. While the attack state is 伤害, it tests for hits on enemies or on the player, depending
 * on whose weapon it is. While paused, only a player's point keeps its color updated.
 */
using UnityEngine;
public class 伤害点控制器 : 二维父控制器
{
    private 角色父控制器 角色;
    private Vector2 速度;
    // 开始方法
    private void Awake()
    {
        // Resolved in Awake so that 角色 is ready by Start, where this point registers itself; the
        // parent must carry 角色父控制器.
        角色 = transform.parent.GetComponent<角色父控制器>();
        材质初始化函数();
        透明 = 0.01f;
    }
    void Start()
    {
        角色.伤害点数组.添加方法(this);
    }
    // 固定间隔更新方法
    void FixedUpdate()
    {
        // 暂停状态
        if (暂停状态)
        {
            // 如果是玩家状态
            if (角色.玩家状态)
            {
                // 底色本对象=武器颜色
                // 订阅直接写入
                底色 = 角色.装备.武器颜色;
            }
        }
        else
        {
            switch (角色.状态)
            {
                case 角色状态枚举.休眠:
                    全部隐藏方法();
                    break;
                case 角色状态枚举.死亡:
                    全部隐藏方法();
                    break;
                default:
                    // 底色本对象=武器颜色
                    // 订阅直接写入
                    底色 = 角色.装备.武器颜色;
                    亮度 = 角色.武器亮度 * 4;
                    晃动函数();
                    位置刷新函数();
                    // 如果处于攻击状态
                    if (角色.攻击状态 == 攻击状态枚举.伤害)
                    {
                        // 开始检查是否命中
                        命中检查函数();
                    }
                    break;
            }
        }
    }
    // 命中检查函数
    private void 命中检查函数()
    {
        bool 命中结果;
        if (角色.玩家状态)
        {
            // 如果是玩家状态,攻击判定方法的对象是敌人
            命中结果 = 敌人主控制器.命中判定方法(位置, 角色.装备, 角色.武器亮度);
        }
        else
        {
            // 如果不是玩家状态,攻击判定方法的对象是玩家
            命中结果 = 玩家控制器.命中判定方法(位置, 角色.装备, 角色.武器亮度);
        }
        // 无法攻击方法
        if (命中结果)
        {
            角色.无法攻击方法();
        }
    }
    // 位置刷新函数
    private void 位置刷新函数()
    {
        // 获得对象位置目标值=角色的攻击点位置+矩形旋转角度修正
        Vector2 目标值 = 角色.攻击点位置 + new Vector2(正负随机数, 正负随机数) * 0.5f * 角色.装备.类型.长度 / 100; // 矩形旋转角度修正=(float类型的正负一随机状态值*(武器长度/长度修正值))/随机小数修正
        // 如果与目标值的距离大于10
        if (距离方法(目标值) > 10)
        {
            // 那么目标值热点赋值自身位置
            位置 = 目标值;
        }
        // 个人的向量值
        Vector2 方向矫正 = 目标值 - 位置; // 个人的向量值修正=目标值-个人的向量值
        // The pull is the offset divided by 9000, times the weapon speed. With the 0.95 damping
        // below, the point springs toward the target and overshoots rather than snapping onto it.
        速度 += 方向矫正 / 9000 * 角色.装备.类型.速度; // 速度修正=个人的速度修正/速度修正参数*武器模板类.速度
        // 属性暂停减速
        速度 *= 0.95f;
        位置 += 速度;
        角度同步方法();
        角度 += 30;
    }
}
