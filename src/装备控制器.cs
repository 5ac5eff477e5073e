/*
 * Holds a character's gear. Stats are type base values scaled by level and upgrades, and defence
 * stats are also scaled by three remainder fractions. Hits lower the remainders by the attacker's
 * stat over the defender's stat. Regeneration resumes 10 s after the last hit, and 最大防御 serves as
 * the alive check.
 */
using UnityEngine;

public class 装备控制器
{
    public 装备类型控制器 类型;
    public 装备升级控制器 升级 = new 装备升级控制器();
    private float 回血冷却时间;


    public float 等级 = 1;

    /// <summary>
    /// Remaining fractions of dodge, block and armor, kept within [0,1] by 剩余血量限制函数.
    /// </summary>
    private float 闪避剩余 = 1, 格挡剩余 = 1, 防护剩余 = 1;

    public static 情报控制器 第一个俘虏 = new 情报控制器(情报控制器.剧情数组)
    {
        名字 = "第一个俘虏",
        出现状态 = false,
        内容 = "她.很漂亮.这是事实.\n瘫倒的身体如此柔软.\n" +
        "不敢多想,赶快带她回家吧.希望还有救."
    };

    public 装备控制器()
    {
        类型 = 装备类型控制器.轻装;
    }
    /// <summary>
    /// The copy does not carry the remainders, so it starts at full.
    /// </summary>
    public 装备控制器 装备复制方法()
    {
        return new 装备控制器()
        {
            类型 = this.类型,
            升级 = this.升级.复制方法(),
            等级 = this.等级
        };
    }
    public float 闪避
    {
        get { return 类型.闪避 * 等级 * 闪避剩余 * 升级.闪避强化; }
    }
    public float 格挡
    {
        get { return 类型.格挡 * 等级 * 格挡剩余 * 升级.格挡强化; }
    }
    public float 防护
    {
        get { return 类型.防护 * 等级 * 防护剩余 * 升级.防护强化; }
    }
    public float 命中
    {
        get { return 类型.命中 * 等级 * 升级.命中强化; }
    }
    public float 冲击
    {
        get { return 类型.冲击 * 等级 * 升级.冲击强化; }
    }
    public float 穿透
    {
        get { return 类型.穿透 * 等级 * 升级.穿透强化; }
    }
    public Color 武器颜色
    {
        get
        {
            return new Color(颜色算法(类型.冲击), 颜色算法(类型.穿透), 颜色算法(类型.命中)) * 类型.武器亮度;
        }
    }
    public Color 护甲颜色
    {
        get
        {
            return new Color(颜色算法(类型.格挡), 颜色算法(类型.防护), 颜色算法(类型.闪避)) * 类型.护甲亮度;
        }
    }
    /// <summary>
    /// These colours use only the type's value times the remainder, without level or upgrades. The
    /// square root lifts low values: 0.25 becomes 0.5.
    /// </summary>
    public float 红色
    {
        get
        {
            return 颜色算法(类型.格挡 * 格挡剩余);
        }
    }
    public float 绿色
    {
        get
        {
            return 颜色算法(类型.防护 * 防护剩余);
        }
    }
    public float 蓝色
    {
        get
        {
            return 颜色算法(类型.闪避 * 闪避剩余);
        }
    }

    public void 伤害方法(装备控制器 攻击装备, float 武器亮度)
    {
        Debug.Log(攻击装备.等级 + "   " + 等级);
        float 消耗 = 武器亮度 / 5;
        // For example, attacker 命中 2 with 武器亮度 5 gives 消耗 1; against 闪避 4 the remainder drops 0.5.
        // Since 闪避 includes the remainder, a worn stat takes bigger drops.
        闪避剩余 -= 攻击装备.命中 * 消耗 / 闪避;
        格挡剩余 -= 攻击装备.冲击 * 消耗 / 格挡;
        防护剩余 -= 攻击装备.穿透 * 消耗 / 防护;
        剩余血量限制函数();
        // Every hit restarts the 10 s wait before 回血方法 regenerates.
        回血冷却时间 = 二维父控制器.当前时间 + 10;

    }
    public float 最大防御
    {
        get
        {
            float[] 防御 = { 闪避剩余, 格挡剩余, 防护剩余 };
            return Mathf.Max(防御);
        }
    }
    public void 回血方法()
    {
        if (回血冷却时间 >= 二维父控制器.当前时间) return;

        // Each call adds 0.005, so going from empty to full takes 200 calls.
        闪避剩余 += 0.005f;
        格挡剩余 += 0.005f;
        防护剩余 += 0.005f;

        剩余血量限制函数();
    }
    private void 剩余血量限制函数()
    {
        闪避剩余 = 二维父控制器.数值限制方法(闪避剩余, 0, 1);
        格挡剩余 = 二维父控制器.数值限制方法(格挡剩余, 0, 1);
        防护剩余 = 二维父控制器.数值限制方法(防护剩余, 0, 1);
    }
    public void 满血方法()
    {
        闪避剩余 = 1;
        格挡剩余 = 1;
        防护剩余 = 1;
    }
    private float 颜色算法(float 颜色)
    {
        return Mathf.Pow(颜色, .5f);
    }
    public int 俘虏等级
    {
        get
        {
            // Level 0.5 maps to 1, and level 1.5 maps to 11.
            return (int)((等级 - 0.5f) * 10 + 1);
        }

    }
    public string 抓捕显示文字
    {
        get
        {
            // Reading this property adds to the UI captive counters and sets the tip, so each read
            // counts the captive again.
            switch (类型.名字)
            {
                case "轻装":
                    主界面控制器.轻装俘虏 += 俘虏等级;
                    break;
                case "重武":
                    主界面控制器.重武俘虏 += 俘虏等级;
                    break;
                case "长武":
                    主界面控制器.长武俘虏 += 俘虏等级;
                    break;
                case "重甲":
                    主界面控制器.重甲俘虏 += 俘虏等级;
                    break;
                case "大盾":
                    主界面控制器.大盾俘虏 += 俘虏等级;
                    break;
            }
            第一个俘虏.出现状态 = true;
            return "抓捕" + 俘虏等级 + "级" + 类型.名字 + "俘虏";
        }
    }
}
