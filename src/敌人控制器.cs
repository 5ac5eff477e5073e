/*
 * Runs one enemy each fixed step. 状态刷新函数 picks a movement mode from the enemy's distance to its
 * target and to the origin. Unless the state is past 攻击, 移动刷新函数 then steers by that mode and
 * 攻击状态刷新函数 toggles attacking. 重生方法 moves the enemy away from the player, chooses gear from its
 * compass sector around the origin and sets the gear level from its distance to the origin. The
 * static story and tip entries have 出现状态 set to true when their events happen, and the crowding
 * check goes through 敌人主控制器 on a randomized timer.
 */
using UnityEngine;

public class 敌人控制器 : 角色父控制器
{
    #region 变量
    public 移动状态枚举 移动状态;
    public static 情报控制器 敌人出现情报 = new 情报控制器(情报控制器.剧情数组)
    {
        名字 = "敌人出现",
        出现状态 = false,
        内容 = "很多人,已经被精神控制.毫无意识的站在原地.\n" +
        "但没想到的是,我刚一接近,他们突然之间就行动了起来.\n" +
        "疯狂的向我涌来,毫无理智的向我攻击.\n" +
        "力量大的不可思议.\n" +
        "他们都是无辜的人,我不能伤害他们.\n" +
        "但我也不能就这样,束手就擒."
    };
    public static 情报控制器 击倒敌人情报 = new 情报控制器(情报控制器.剧情数组)
    {
        名字 = "击倒敌人",
        出现状态 = false,
        内容 = "费了九牛二虎之力,终于击倒了一个.\n" +
        "实在是有点惭愧,她居然是个女人.\n"
    };
    public static 情报控制器 逃跑的敌人情报 = new 情报控制器(情报控制器.剧情数组)
    {
        名字 = "逃跑的敌人",
        出现状态 = false,
        内容 = "他突然转身.跑了...\n" +
        "逃跑了?\n" +
        "难道不应该无意识的疯狂战斗吗?\n" +
        "也就是说?他们依然有意识?\n" +
        "\n突然恍悟.\n" +
        "所以!一定有方法唤醒他们!!!"
    };
    public static 情报控制器 攻击策略情报 = new 情报控制器(情报控制器.技巧数组)
    {
        名字 = "攻击策略",
        出现状态 = false,
        内容 = "格挡,闪避,防护,三条hp都必须清掉.\n" +
        "如果使用红色武器,打人,总是会把对面打成蓝色绿色.\n" +
        "建议是,绕过那些和自己武器颜色差异太大的敌人.\n" +
        "尽量选择和自己武器颜色相似的敌人进行攻击."
    };
    public static 情报控制器 命中情报 = new 情报控制器(情报控制器.技巧数组)
    {
        名字 = "命中",
        出现状态 = false,
        内容 = "武器上的蓝色,就代表武器的命中能力.\n" +
        "一般轻巧快速的武器,命中力都更高.\n" +
        "当用泛蓝光的武器命中对手的时候,\n" +
        "能够迅速将对手身上的蓝色清除掉.\n" +
        "也就是将对手的闪避能力打没了."
    };
    public static 情报控制器 冲击情报 = new 情报控制器(情报控制器.技巧数组)
    {
        名字 = "冲击",
        出现状态 = false,
        内容 = "武器上的红色,就代表武器的冲击能力.\n" +
        "重型武器的冲击力,极其恐怖.\n" +
        "强大的冲击力,对付格挡十分有效.\n" +
        "能够轻易打掉对手的身上的红色.\n" +
        "也就是把对手的盾,直接打碎了."
    };
    public static 情报控制器 穿透情报 = new 情报控制器(情报控制器.技巧数组)
    {
        名字 = "穿透",
        出现状态 = false,
        内容 = "武器上的绿色,就代表武器的穿透能力.\n" +
        "穿透力最强的,当属长枪.\n" +
        "出于游戏平衡考虑,长武器已经被削弱了.\n" +
        "否则,面对几个长枪,连出手的机会都没有.\n" +
        "毕竟长枪兵(敌人),是骑兵(自己)的克星啊.\n" +
        "一次命中就能把绿色全部清除掉.\n" +
        "也就是对手的护甲,彻底报废了."
    };
    public static 情报控制器 惧怕安全区情报 = new 情报控制器(情报控制器.剧情数组)
    {
        名字 = "惧怕安全区",
        出现状态 = false,
        内容 = "被一大群敌人,节节紧逼.\n" +
        "后面就是家园.无路可退了.\n" +
        "就要失败了吗?心生绝望.\n" +
        "然而,不可思议的是.他们突然都跑了.\n" +
        "为什么????\n" +
        "难道我的家中,有什么让他们害怕的东西吗?"
    };
    /// <summary>
    /// Within this distance the enemy wakes to 正常. It is also the unit of distance in the gear
    /// level formula.
    /// </summary>
    private const float 休眠半径 = 20;
    /// <summary>
    /// These are deadlines compared against 当前时间. Each refresh method returns early until its
    /// deadline has passed.
    /// </summary>
    private float 攻击刷新时间, 拥挤判断时间, 周旋改变时间;
    /// <summary>
    /// Heading offset added to the direction toward the player. 移动刷新函数 moves it 2 degrees per step
    /// toward the ±2 band.
    /// </summary>
    private float 尝试角度;
    /// <summary>
    /// Neighbour returned by the crowding check. It is tested for truth to decide whether to enter
    /// 拥挤.
    /// </summary>
    private 敌人控制器 拥挤对象;
    #endregion
    #region 虚函数
    private void Awake()
    {
        玩家状态 = false;
        初始化函数();
        装备 = new 装备控制器()
        {
            类型 = 装备类型控制器.轻装
        };
    }
    private void Start()
    {
        // 玩家 is assigned in the player's Awake, which Unity runs before Start for objects loaded
        // with the scene.
        锁定目标 = 玩家控制器.玩家;
        敌人主控制器.敌人数组.添加方法(this);
        // Respawning at once means the scene-placed position is never used.
        重生方法();
    }

    private void FixedUpdate()
    {
        if (暂停状态) return;
        状态刷新函数();
        行为刷新函数();
        // Any state whose enum value is above 攻击 skips movement and attack toggling for this step.
        if (状态 > 角色状态枚举.攻击) return;
        移动刷新函数();
        攻击状态刷新函数();
    }
    #endregion
    #region 函数
    private void 攻击状态刷新函数()
    {
        if (当前时间 <= 攻击刷新时间) return;
        // The deadline resets even when the player is out of reach, so attacking toggles at most
        // once per interval.
        攻击刷新时间 = 当前时间 + 随机数 * 2 + 2;
        // Reach grows with weapon length. For example, 长度 100 gives 100/25+4 = 8 units.
        if (玩家距离 >= 装备.类型.长度 / 25 + 4) return;
        // An in-range enemy alternates between attacking and normal on successive timer ticks.
        if (状态 == 角色状态枚举.攻击)
        {
            状态 = 角色状态枚举.正常;
            return;
        }
        状态 = 角色状态枚举.攻击;
    }
    private void 状态刷新函数()
    {
        // Enemies inside 40 units of the origin always respawn. Sleeping ones inside 80 units also
        // respawn.
        if (距离方法(Vector2.zero) < 40)
        {
            重生方法();
            惧怕安全区情报.出现状态 = true;
        }
        else if (距离方法(Vector2.zero) < 80 && 状态 == 角色状态枚举.休眠)
        {
            重生方法();
        }
        // Distance bands set the mode: below 0.5 back off, below 长度/100 wait, below 10 circle,
        // below 休眠半径 wake. With 长度 100, the wait band is 0.5 to 1.
        float 距离 = 距离方法();
        if (距离 < 0.5)
        {
            移动状态 = 移动状态枚举.退让;
        }
        else if (距离 < 装备.类型.长度 / 100)
        {
            移动状态 = 移动状态枚举.等待;
        }
        else if (距离 < 10)
        {
            移动状态 = 移动状态枚举.周旋;
            敌人出现情报.出现状态 = true;
        }
        else if (距离 < 休眠半径)
        {
            状态 = 角色状态枚举.正常;
            // Between 10 and 休眠半径, an enemy that is already circling keeps circling, and any other
            // mode becomes 等待.
            if (移动状态 != 移动状态枚举.周旋)
            {
                移动状态 = 移动状态枚举.等待;
            }
        }
        // Health checks run after the distance bands, so death and fleeing override them. 最大防御 is
        // the largest remainder, so an enemy flees only when all three remainders are under .33.
        if (装备.最大防御 < 0.01f)
        {
            状态 = 角色状态枚举.死亡;
            击倒敌人情报.出现状态 = true;
        }
        else if (装备.最大防御 < .33f)
        {
            移动状态 = 移动状态枚举.逃跑;
            逃跑的敌人情报.出现状态 = true;
        }
        // Crowding is checked last, so it overrides every other movement mode.
        拥挤判断函数();
    }
    private void 拥挤判断函数()
    {
        if (当前时间 <= 拥挤判断时间) return;
        拥挤判断时间 = 当前时间 + 随机数 / 2 + 0.5f;
        拥挤对象 = 敌人主控制器.拥挤判断方法(this);
        if (拥挤对象)
        {
            移动状态 = 移动状态枚举.拥挤;
        }
        else if (移动状态 == 移动状态枚举.拥挤)
        {
            移动状态 = 移动状态枚举.等待;
        }
    }

    public void 重生方法()
    {
        位置 = 玩家控制器.玩家.位置 + 随机位置函数(80, 160);
        装备类型函数();
        装备等级函数();
        装备.满血方法();
        状态 = 角色状态枚举.休眠;
        // Seeding 尝试角度 with the random heading makes the first approach start off-line, then
        // straighten at 2 degrees per step.
        角度 = 随机数 * 360;
        尝试角度 = 角度;
    }
    private void 装备等级函数()
    {
        float 等级 = 距离方法(Vector2.zero);
        // Level comes from distance to the origin. At 280 units: (14−4)/10 = 1, so 2^1−0.5 = 1.5.
        // At 80 units it gives 0 and a level of 0.5.
        等级 = (等级 / 休眠半径 - 4) / 10;
        等级 = 数值限制方法(等级, 0);
        装备.等级 = Mathf.Pow(2, 等级) - 0.5f;
    }
    private void 装备类型函数()
    {
        // The angle is shifted into 0–359 and split into five 72° sectors. For example, 100° gives
        // sector 1, which picks 重武 first and 重甲 second.
        int 方位 = ((int)(转向目标所需角度函数(Vector2.zero) + 360)) % 360 / 72;
        switch (方位)
        {
            case 0:
                装备获取函数(装备类型控制器.轻装, 装备类型控制器.长武);
                break;
            case 1:
                装备获取函数(装备类型控制器.重武, 装备类型控制器.重甲);
                break;
            case 2:
                装备获取函数(装备类型控制器.大盾, 装备类型控制器.轻装);
                break;
            case 3:
                装备获取函数(装备类型控制器.长武, 装备类型控制器.重武);
                break;
            case 4:
                装备获取函数(装备类型控制器.重甲, 装备类型控制器.大盾);
                break;
        }
    }

    private void 装备获取函数(装备类型控制器 主装备, 装备类型控制器 次装备)
    {
        // Below 0.16 the type is random, from 0.16 up to 0.43 it is the secondary type, and
        // otherwise it is the main type.
        float 类型概率 = 随机数;
        if (类型概率 < 0.16f)
        {
            装备.类型 = 装备类型控制器.随机装备方法();
            return;
        }
        if (类型概率 < 0.43f)
        {
            装备.类型 = 次装备;
            return;
        }
        装备.类型 = 主装备;
    }

    public void 被击中方法(装备控制器 攻击者装备, float 武器亮度)
    {
        装备.伤害方法(攻击者装备, 武器亮度);
        击中效果方法();
    }
    public void 击中效果方法()
    {
        // The enemy is turned toward the player, pushed back 0.5, then its heading is restored, so
        // knockback does not change where it faces.
        float 朝向 = this.角度;
        角度 = 转向目标所需角度函数(玩家控制器.玩家.位置);
        前进函数(-0.5f);
        角度 = 朝向;

        击中动画函数();
        攻击策略情报.出现状态 = true;
        // Each tip appears once the matching defence stat exceeds 200.
        if (装备.闪避 > 200)
        {
            命中情报.出现状态 = true;
        }
        if (装备.格挡 > 200)
        {
            冲击情报.出现状态 = true;
        }
        if (装备.防护 > 200)
        {
            穿透情报.出现状态 = true;
        }
    }
    private void 移动刷新函数()
    {
        float 速度 = 0.03f;

        if (尝试角度 < -2)
        {
            尝试角度 += 2f;
        }
        else if (尝试角度 > 2)
        {
            尝试角度 -= 2f;
        }
        // The base heading points at the player plus the offset. Some modes below replace it.
        角度 = 转向目标所需角度函数(玩家控制器.玩家.位置) + 尝试角度;
        switch (移动状态)
        {
            case 移动状态枚举.退让:
                {
                    // Moves directly away from the player, then restores the heading so the enemy
                    // still faces the player.
                    float 原朝向 = 角度;
                    角度 = 转向目标所需角度函数(玩家控制器.玩家.位置) + 180;
                    前进函数(速度);
                    角度 = 原朝向;
                    break;
                }

            case 移动状态枚举.逃跑:
                {
                    // Flees away from the origin and drops the offset so the path is straight.
                    角度 = 转向目标所需角度函数(Vector2.zero) + 180;
                    尝试角度 = 0;
                    前进函数(速度);
                    break;
                }
            case 移动状态枚举.拥挤:
                {
                    // 拥挤对象 is set whenever this state is entered, and the state is left once
                    // 拥挤判断函数 finds no neighbour.
                    角度 = 转向目标所需角度函数(拥挤对象.位置);
                    角度 += 180;
                    尝试角度 = 0;
                    前进函数(速度);
                    break;
                }

            case 移动状态枚举.周旋:
                {
                    if (当前时间 > 周旋改变时间)
                    {
                        周旋改变时间 = 当前时间 + 随机数 + 1;
                        // Every 1 to 2 seconds a new offset of up to ±180° is drawn, which makes
                        // the approach weave.
                        尝试角度 = 正负随机数 * 随机数 * 180;
                    }
                    前进函数(速度);
                    break;

                }
            // These modes only turn toward the player without moving.
            case 移动状态枚举.等待:
            case 移动状态枚举.靠近:
                {

                    break;
                }

        }
    }


    #endregion
}
