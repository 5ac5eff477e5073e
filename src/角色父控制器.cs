/*
 * Base behaviour for a character that runs a timed attack cycle and hides or shows its armour
 * display parts as it goes dormant or wakes. 初始化函数 must run before 行为刷新函数, because the latter uses
 * the child components and array it fills. On each call, 正常, 攻击 and 硬直 wake the visuals and
 * advance the attack, while 死亡 and 休眠 hide them. The attack moves through 攻击状态 phases by deadlines
 * against 当前时间. 攻击点位置 follows a swing or thrust path chosen by 装备.类型.刺杀状态.
 */
using UnityEngine;

// 攻击状态枚举-类
public enum 攻击状态枚举 {
    未攻击, // 正常状态，才能攻击
    无法攻击, // 被击中，暂时无法攻击
    蓄力,
    出招,
    伤害,
    收招,
    冷却
}

// 移动状态枚举-类
public enum 移动状态枚举 {
    退让,
    等待,
    靠近,
    周旋,
    拥挤,
    逃跑,
}

// 角色状态枚举-类
public enum 角色状态枚举 {
    正常,
    攻击,
    硬直,
    休眠,
    死亡,
}

public class 角色父控制器 : 二维父控制器 {

    // 状态

    public 角色状态枚举 状态;
    public 装备控制器 装备;

    public bool 玩家状态;
    public 角色父控制器 锁定目标; // 机器人的对象为玩家

    public Vector2 攻击点位置;
    public 攻击状态枚举 攻击状态;
    public 对象数组 伤害点数组;

    // 外观

    protected 亮点控制器 亮点;
    protected 暗点控制器 暗点;
    private 护甲原色控制器 护甲原色;
    private 护甲色点控制器 红色点;
    private 护甲色点控制器 绿色点;
    private 护甲色点控制器 蓝色点;
    public float 武器亮度;

    // 内部参数

    private float 武器时间;
    private float 长度;
    private float 出招角度;
    private float 出招冷却时间;
    private float 伤害冷却时间;
    private float 收招冷却时间;
    private float 冷却冷却时间;
    private float 无法攻击冷却时间;
    private bool 休眠状态;
    private float 攻击目标角度; // 攻击时对准目标

    // 方法

    public void 无法攻击方法() {
        攻击状态 = 攻击状态枚举.无法攻击;
        // Overrides whatever phase is running; 招式判断函数 returns to 未攻击 once 当前时间 passes this
        // deadline.
        无法攻击冷却时间 = 当前时间 + 1;
    }

    // 刷新

    protected void 初始化函数() {
        伤害点数组 = new 对象数组(6);
        // Each child must exist under exactly this name, or Find returns null and the GetComponent
        // call throws.
        护甲原色 = transform.Find("护甲").GetComponent<护甲原色控制器>();
        红色点 = transform.Find("红色").GetComponent<护甲色点控制器>();
        绿色点 = transform.Find("绿色").GetComponent<护甲色点控制器>();
        蓝色点 = transform.Find("蓝色").GetComponent<护甲色点控制器>();
        亮点 = transform.Find("亮点").GetComponent<亮点控制器>();
        暗点 = transform.Find("暗点").GetComponent<暗点控制器>();
        // Starts with the base armour hidden, matching the awake state, since 休眠状态 starts false
        // and 激活函数 does nothing until a dormancy has happened.
        护甲原色.隐藏方法();
    }

    protected void 行为刷新函数() {
        switch (状态) {
            case 角色状态枚举.正常:
            case 角色状态枚举.攻击:
            case 角色状态枚举.硬直:
                激活函数();
                攻击刷新函数();
                break;
            case 角色状态枚举.死亡:
            case 角色状态枚举.休眠:
                休眠函数();
                break;
        }
    }

    // 攻击

    protected void 攻击刷新函数() {

        // Recomputed on every call from the equipment: 速度 100 gives 0.25 per phase unit, 50 gives
        // 0.5. A full cycle after release lasts 5 units: 出招 1, 伤害 2, 收招 1, 冷却 1.
        武器时间 = 25 / 装备.类型.速度;
        长度 = 装备.类型.长度 / 100;

        // Runs the start check before the phase timers, so the position below reflects any phase
        // change made this call.
        攻击开始判断函数();
        招式判断函数();

        if (装备.类型.刺杀状态) {
            刺杀位置刷新函数();
        } else {
            挥砍位置刷新函数();
        }

        // The switch overwrote 攻击点位置 with a relative offset, so adding 位置 makes it world-space
        // without building up across calls.
        攻击点位置 += 位置;
    }

    /// <summary>
    /// Holding 攻击 while idle starts charging, and returning to 正常 releases the charge into 出招. 硬直
    /// neither starts nor releases.
    /// </summary>
    void 攻击开始判断函数() {
        switch (状态) {
            case 角色状态枚举.攻击:
                switch (攻击状态) {
                    case 攻击状态枚举.未攻击:
                        攻击状态 = 攻击状态枚举.蓄力;
                        break;
                }
                break;
            case 角色状态枚举.正常:
                switch (攻击状态) {
                    case 攻击状态枚举.蓄力:
                        攻击状态 = 攻击状态枚举.出招;
                        出招冷却时间 = 当前时间 + 武器时间;
                        break;
                }
                break;
        }
    }

    void 招式判断函数() {
        switch (攻击状态) {
            case 攻击状态枚举.无法攻击:
                if (当前时间 > 无法攻击冷却时间) {
                    攻击状态 = 攻击状态枚举.未攻击;
                }
                break;
            case 攻击状态枚举.蓄力:
                // Grows by 0.01 per call while charging: from 0.5 it takes 150 calls to reach 2.
                if (武器亮度 < 2) {
                    武器亮度 += 0.01f;
                }
                if (锁定目标) {
                    // Aim is only updated while charging, so it stays fixed after release; with no
                    // target it falls back to 0.
                    攻击目标角度 = 角度 - 转向目标所需角度函数(锁定目标.位置);
                } else {
                    攻击目标角度 = 0;
                }
                break;
            case 攻击状态枚举.出招:
                if (当前时间 > 出招冷却时间) {
                    攻击状态 = 攻击状态枚举.伤害;
                    // Each deadline counts from the call that noticed the previous one had passed.
                    伤害冷却时间 = 当前时间 + 武器时间 * 2;
                }
                break;
            case 攻击状态枚举.伤害:
                if (当前时间 > 伤害冷却时间) {
                    攻击状态 = 攻击状态枚举.收招;
                    收招冷却时间 = 当前时间 + 武器时间;
                }
                break;
            case 攻击状态枚举.收招:
                if (当前时间 > 收招冷却时间) {
                    攻击状态 = 攻击状态枚举.冷却;
                    冷却冷却时间 = 当前时间 + 武器时间;
                }
                // Charged brightness lasts through 出招 and 伤害 and resets to 0.5 from 收招 on.
                武器亮度 = 0.5f;
                break;
            case 攻击状态枚举.冷却:
                if (当前时间 > 冷却冷却时间) {
                    攻击状态 = 攻击状态枚举.未攻击;
                }
                武器亮度 = 0.5f;
                break;
            case 攻击状态枚举.未攻击:
                武器亮度 = 0.5f;
                break;
        }
    }

    void 挥砍位置刷新函数() {
        if (玩家状态) {
            出招角度 = 0;
        } else {
            // Robots swing from 60° below their aim. With aim 0 the point moves from 100° through
            // 60° and -60° to -90°.
            出招角度 = 攻击目标角度 - 60;
        }
        switch (攻击状态) {
            case 攻击状态枚举.蓄力:
                攻击点位置 = 相对位置方法(160 + 出招角度, 0.5f * 长度);
                break;
            case 攻击状态枚举.出招:
                攻击点位置 = 相对位置方法(120 + 出招角度, 1.4f * 长度);
                break;
            case 攻击状态枚举.伤害:
                攻击点位置 = 相对位置方法(0 + 出招角度, 0.9f * 长度);
                break;
            case 攻击状态枚举.收招:
                攻击点位置 = 相对位置方法(-30 + 出招角度, 0.5f * 长度);
                break;
            default:
                // Rest pose for 未攻击, 冷却 and 无法攻击 ignores both aim and 长度.
                攻击点位置 = 相对位置方法(90, 0.4f);
                break;
        }
    }

    void 刺杀位置刷新函数() {
        // 机器人对准目标刺出,玩家总是从 0 度刺出
        出招角度 = 玩家状态 ? 0 : 攻击目标角度;
        switch (攻击状态) {
            case 攻击状态枚举.蓄力:
                // Wind-up radius is fixed; the thrust radii scale with 长度. For 长度 3.5 they are
                // 0.875, 3.5, then 1.75.
                攻击点位置 = 相对位置方法(120 + 出招角度, 0.6f);
                break;
            case 攻击状态枚举.出招:
                攻击点位置 = 相对位置方法(0 + 出招角度, 0.25f * 长度);
                break;
            case 攻击状态枚举.伤害:
                攻击点位置 = 相对位置方法(0 + 出招角度, 1f * 长度);
                break;
            case 攻击状态枚举.收招:
                攻击点位置 = 相对位置方法(0 + 出招角度, 0.5f * 长度);
                break;
            default:
                攻击点位置 = 相对位置方法(90, 0.4f);
                break;
        }
    }

    // 休眠激活

    protected void 休眠函数() {
        // The flag makes hiding run once per transition rather than on every call.
        if (休眠状态 == false) {
            for (int i = 0; i < 伤害点数组.数量; i++) {
                伤害点数组.获取方法(i).全部隐藏方法();
            }
            红色点.全部隐藏方法();
            绿色点.全部隐藏方法();
            蓝色点.全部隐藏方法();
            护甲原色.全部显示方法();
            休眠状态 = true;
        }
    }

    protected void 激活函数() {
        // Mirrors 休眠函数: it shows the damage points and colour dots again and hides the base
        // armour, only when coming out of dormancy.
        if (休眠状态) {
            for (int i = 0; i < 伤害点数组.数量; i++) {
                伤害点数组.获取方法(i).全部显示方法();
            }
            红色点.全部显示方法();
            绿色点.全部显示方法();
            蓝色点.全部显示方法();
            护甲原色.全部隐藏方法();
            休眠状态 = false;
        }
    }


    // 受击

    protected void 击中动画函数() {
        // A hit cancels any attack in progress through the 无法攻击 lockout.
        无法攻击方法();
        亮点.爆炸方法();
        暗点.爆炸方法();
    }

}
