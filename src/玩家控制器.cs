/*
 * Player character, registered as static 玩家 in Awake so enemies and other systems can reach it.
 * Each fixed step it takes its gear from 主界面控制器, steers from the touch point, toggles attack from
 * the touch button, refreshes its lock target once per second, checks for a capturable enemy, then
 * regenerates. Attackers call 命中判定方法, which applies damage and reveals tips; the capture check
 * drives rope binding, whose end calls 绑缚结束响应方法.
 */
using UnityEngine;
using UnityEngine.UI;
public class 玩家控制器 : 角色父控制器
{
    public static 玩家控制器 玩家;
    public static 情报控制器 自动闪避情报 = new 情报控制器(情报控制器.技巧数组)
    {
        名字 = "自动闪避",
        出现状态 = false,
        内容 = "这个游戏,拥有自动闪避系统.\n" +
        "身上的蓝色,就代表闪避的能力.\n" +
        "蓝色越艳丽,闪避的概率越高.越可能闪避敌方攻击.\n" +
        "相反,蓝色没了,就无法再闪避了.\n" +
        "会死哦.\n"
    };
    public static 情报控制器 自动格挡情报 = new 情报控制器(情报控制器.技巧数组)
    {
        名字 = "自动格挡",
        出现状态 = false,
        内容 = "这个游戏,能够自动进行格挡.\n" +
        "身上的红色,就代表格挡的能力.\n" +
        "红色越艳丽,格挡的概率越高.越可能格挡敌方攻击.\n" +
        "相反,红色没了,就等于盾被打碎了.\n" +
        "赶快跑吧.\n"
    };
    public static 情报控制器 护甲情报 = new 情报控制器(情报控制器.技巧数组)
    {
        名字 = "护甲",
        出现状态 = false,
        内容 = "身上的绿色,就代表护甲.\n" +
        "绿色越艳丽,护甲值越高,越不容易被武器穿透.\n" +
        "相反,绿色没了,就等于护甲被打坏了.\n" +
        "希望还能躲闪或者格挡...\n"
    };
    public static 情报控制器 生存策略情报 = new 情报控制器(情报控制器.技巧数组)
    {
        名字 = "生存策略",
        出现状态 = false,
        内容 = "格挡,闪避,防护,一共三种能力.\n" +
        "可以理解为,一共三条hp.\n" +
        "只要有任何一种hp,没有被清空,就不会死.\n" +
        "要么闪避了,要么格挡了,要么靠护甲防护了.\n" +
        "所以,强化一种防御,往往也就够应对攻击.\n" +
        "比如,面对重型武器的攻击,\n" +
        "只要有闪避,就能立于不败之地."
    };
    public static 情报控制器 自动回血情报 = new 情报控制器(情报控制器.技巧数组)
    {
        名字 = "自动回血",
        出现状态 = false,
        内容 = "没有药水,是的,没有药水.\n" +
        "生存靠的是闪避格挡,药水有毛用.\n" +
        "被砍断一只手,喝瓶药就能长出来?" +
        "闪避格挡,甚至防护,都只需要等上一小会儿.\n" +
        "自动就加满了.\n\n" +
        "所以,发现不对,就跑开,绕一圈.\n" +
        "血回满了.再来磨."
    };
    public static 情报控制器 死亡回家情报 = new 情报控制器(情报控制器.技巧数组)
    {
        名字 = "死亡回城",
        出现状态 = false,
        内容 = "一旦死亡,就会自动回家.\n" +
        "我保证没有其他死亡惩罚.\n" +
        "唯一问题只是,抓的俘虏,就全跑了.\n" +
        "所以,经常回回家,\n" +
        "别带着一大群俘虏到处冒险."
    };
    /// <summary>
    /// Shared between 捕获检查函数, which sets it every step, and 绑缚结束响应方法, which respawns it.
    /// </summary>
    private static 敌人控制器 捕获对象;
    private float 获取冷却时间, 前进速度;
    private void Awake()
    {
        玩家 = this;
        装备 = new 装备控制器();
        玩家状态 = true;
        装备.类型 = 装备类型控制器.轻装;
        初始化函数();

    }
    private void FixedUpdate()
    {
        // Reassigned before the pause check, so the gear created in Awake is replaced on the first
        // step.
        装备 = 主界面控制器.当前装备;
        if (暂停状态) return;
        移动控制函数();
        if (主界面控制器.攻击触摸点击状态)
        {
            if (状态 == 角色状态枚举.正常)
            {
                状态 = 角色状态枚举.攻击;
            }
        }
        else if (状态 == 角色状态枚举.攻击)
        {
            状态 = 角色状态枚举.正常;
        }
        攻击目标获取函数();
        攻击刷新函数();
        捕获检查函数();
        装备.回血方法();
    }
    public static void 绑缚结束响应方法()
    {
        if (捕获对象)
        {
            绳子主控制器.文字显示方法(捕获对象.装备.抓捕显示文字);
            捕获对象.重生方法();
        }
    }
    public static bool 命中判定方法(Vector2 攻击位置, 装备控制器 攻击者装备, float 武器亮度)
    {
        float 攻击范围 = 0.5f;
        // A stunned or dead player cannot be hit, and hits land only within 0.5 units of the
        // attack position.
        if (玩家.状态 == 角色状态枚举.硬直) return false;
        if (玩家.状态 == 角色状态枚举.死亡) return false;
        if (玩家.距离方法(攻击位置) >= 攻击范围) return false;

        被击中函数(攻击者装备, 武器亮度);

        return true;
    }

    private static void 被击中函数(装备控制器 攻击者装备, float 武器亮度)
    {
        玩家.装备.伤害方法(攻击者装备, 武器亮度);
        玩家.击中动画函数();
        if (设定界面控制器.晃动状态)
        {
            角色摄像机控制器.摇晃方法();
        }
        if (设定界面控制器.震动状态)
        {
            Handheld.Vibrate();
        }
        // When all three remainders drop under 0.01, the player loses captives and is sent home.
        if (玩家.装备.最大防御 < 0.01f)
        {
            主界面控制器.俘虏失去方法();
            主界面控制器.黑屏回家方法();
            死亡回家情报.出现状态 = true;
        }
        if (玩家.装备.格挡 > 200)
        {
            自动格挡情报.出现状态 = true;
        }
        if (玩家.装备.闪避 > 200)
        {
            自动闪避情报.出现状态 = true;
        }
        if (玩家.装备.防护 > 200)
        {
            护甲情报.出现状态 = true;
        }
        // Lower thresholds reveal more tips. Below .3 both the strategy and regen tips are set.
        if (玩家.装备.最大防御 < .5f)
        {
            生存策略情报.出现状态 = true;
        }
        if (玩家.装备.最大防御 < .3f)
        {
            自动回血情报.出现状态 = true;
        }
    }
    private void 捕获检查函数()
    {
        // Rechecked every step. The binding property only reshuffles when it changes from false to
        // true.
        捕获对象 = 敌人主控制器.捕获判定方法();
        if (捕获对象)
        {
            绳子主控制器.绑缚状态 = true;
            return;
        }
        绳子主控制器.绑缚状态 = false;
    }
    private void 攻击目标获取函数()
    {
        if (当前时间 <= 获取冷却时间) return;
        获取冷却时间 = 当前时间 + 1;
        锁定目标 = 敌人主控制器.玩家锁定目标方法();
    }
    private void 移动控制函数()
    {
        Vector2 坐标 = 主界面控制器.移动控制点;
        // Steering is cubic in x. x=50 gives 0.625° per step, while x=100 gives 5, which is
        // clamped to 2.
        float 转向 = 坐标.x * 坐标.x * 坐标.x / 200000f;
        转向 = 数值限制方法(转向, -2, 2);
        角度 += 转向;
        // Above 10, speed jumps to at least 0.2 and then gains 0.002 per step. From 5 to 10 it
        // holds at least 0.2. Below −5 it reverses at −0.1, and otherwise it stops.
        if (坐标.y > 10)
        {
            if (前进速度 < 0.2f)
            {
                前进速度 = 0.2f;
            }
            else
            {
                前进速度 += 0.002f;
            }
        }
        else if (坐标.y > 5)
        {
            if (前进速度 < 0.2f)
            {
                前进速度 = 0.2f;
            }
        }
        else if (坐标.y < -5)
        {
            前进速度 = -0.1f;
        }
        else
        {
            前进速度 = 0;
        }
        前进速度 = 数值限制方法(前进速度, -0.2f, 0.6f);

        // Only fast movement, above 0.3, is stopped by a collision.
        if (前进速度 > 0.3f && 敌人主控制器.冲撞判断方法()) 前进速度 = 0;

        前进函数(前进速度 / 5);
    }


}
