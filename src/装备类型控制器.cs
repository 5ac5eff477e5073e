/*
 * Defines a closed set of five equipment presets, each bundling hit, impact, penetration, evasion,
 * block, protection, speed and length values with two brightness values and a 刺杀状态 flag. The
 * constructor is private, so the static fields are the only instances. They are shared references:
 * every holder of a preset sees any change made to its public fields. 随机装备方法 hands out one of the
 * five presets at random.
 */
using UnityEngine;

public class 装备类型控制器 {

    public string 名字;

    public float 护甲亮度;
    public float 武器亮度;

    public float 命中;
    public float 冲击;
    public float 穿透;
    public float 闪避;
    public float 格挡;
    public float 防护;
    public float 速度;
    public float 长度;
    public bool 刺杀状态;

    /// <summary>
    /// Each preset is built once with named arguments; any argument order works, but every stat
    /// must be supplied.
    /// </summary>
    public static 装备类型控制器 轻装 = new 装备类型控制器(
        "轻装",
        命中: 117, 冲击: 102, 穿透: 85,
        闪避: 348, 格挡: 130, 防护: 15,
        速度: 100, 长度: 100, 刺杀状态: false,
        护甲亮度: 1.2f, 武器亮度: 1
        );
    public static 装备类型控制器 重武 = new 装备类型控制器(
        "重武",
        命中: 54, 冲击: 1000, 穿透: 125,
        闪避:  72, 格挡: 215, 防护: 164,
        速度:  50, 长度: 150, 刺杀状态: false,
        护甲亮度: 0.8f, 武器亮度: 0.4f
        );
    public static 装备类型控制器 长武 = new 装备类型控制器(
        "长武",
        命中: 154, 冲击:  52, 穿透: 1000,
        闪避: 252, 格挡: 224, 防护: 162,
        速度:  25, 长度: 350, 刺杀状态: true,
        护甲亮度: 0.8f, 武器亮度: 0.4f
        );
    public static 装备类型控制器 大盾 = new 装备类型控制器(
        "大盾",
        命中:  67, 冲击:  89, 穿透:  84,
        闪避:  61, 格挡: 432, 防护:  22,
        速度: 100, 长度: 100, 刺杀状态: true,
        护甲亮度: 0.8f, 武器亮度: 1
        );
    public static 装备类型控制器 重甲 = new 装备类型控制器(
        "重甲",
        命中: 1000, 冲击:  65, 穿透:  49,
        闪避:  14, 格挡:  72, 防护: 412,
        速度: 150, 长度: 130, 刺杀状态: false,
        护甲亮度: 1.0f, 武器亮度: 1
        );

    /// <summary>
    /// The constructor is private, so only the five presets above can exist.
    /// </summary>
    private 装备类型控制器(string 名字, float 命中, float 冲击, float 穿透, float 闪避, float 格挡, float 防护, float 速度, float 长度, bool 刺杀状态, float 护甲亮度, float 武器亮度)
    {
        this.名字 = 名字;
        this.命中 = 命中;
        this.冲击 = 冲击;
        this.穿透 = 穿透;
        this.闪避 = 闪避;
        this.格挡 = 格挡;
        this.防护 = 防护;
        this.速度 = 速度;
        this.长度 = 长度;
        this.刺杀状态 = 刺杀状态;
        this.护甲亮度 = 护甲亮度;
        this.武器亮度 = 武器亮度;
    }

    /// <summary>
    /// Returns the shared preset itself, not a copy, and builds a new five-element array on every
    /// call.
    /// </summary>
    static public 装备类型控制器 随机装备方法() {
        装备类型控制器[] 装备列表 = { 轻装, 重武, 长武, 大盾, 重甲 };
        // The integer overload of Random.Range excludes its upper bound, so indices 0 to 4 each
        // come up with equal chance; adding a preset means raising this 5 too.
        return 装备列表[Random.Range(0, 5)];
    }
}
