/*
 * Keeps six stat multipliers that grow with real time passed between calls to 刷新方法. Each call
 * measures the time since the stored refresh time, splits a gain scaled by 整备力 evenly among the
 * enabled stats, adds it to their bases and recomputes every multiplier from its base. The six
 * flag setters make sure at least one stat stays enabled. 数据写入方法 and 数据读取方法 save and load the
 * bases, refresh time, 整备力 and flags through the shared 数据类 writer and reader. On an exception
 * they log it and clear 数据类.正确数据状态.
 */
using UnityEngine;

/// <summary>
/// Upgrades that grow with real elapsed time, split among the enabled stats.
/// </summary>
public class 装备升级控制器
{
    /// <summary>
    /// Held in 0.1 s units. It is set at construction and by each refresh, and loading restores the
    /// saved value, so the next refresh also counts the time since the save.
    /// </summary>
    private long 刷新时间;
    /// <summary>
    /// Starting at 10 makes each multiplier log10(10) = 1, which matches the public defaults.
    /// </summary>
    private float
    命中强化基数 = 10, 冲击强化基数 = 10, 穿透强化基数 = 10,
    闪避强化基数 = 10, 格挡强化基数 = 10, 防护强化基数 = 10;
    private bool
    所属命中强化状态 = true, 所属冲击强化状态 = true, 所属穿透强化状态 = true,
    所属闪避强化状态 = true, 所属格挡强化状态 = true, 所属防护强化状态 = true;

    /// <summary>
    /// Each 刷新方法 call overwrites these from the bases, so a value assigned directly lasts only
    /// until the next refresh.
    /// </summary>
    public float 命中强化 = 1, 冲击强化 = 1, 穿透强化 = 1, 闪避强化 = 1, 格挡强化 = 1, 防护强化 = 1;
    /// <summary>
    /// At 0 the gain is zero, so a refresh only recomputes the multipliers from unchanged bases.
    /// </summary>
    public long 整备力 = 0;

    public 装备升级控制器()
    {
        // FileTime counts in 100 ns ticks, so dividing by 1e6 gives units of 0.1 s.
        刷新时间 = System.DateTime.Now.ToFileTime() / 1000000;
    }
    /// <summary>
    /// Enabling always succeeds. The same guard holds in all six flag properties below.
    /// </summary>
    public bool 命中强化状态
    {
        get
        {
            return 所属命中强化状态;
        }
        set
        {
            if (value)
            {
                所属命中强化状态 = true;
                return;
            }
            // Disabling is refused when it would leave no enabled stat, so 升级数量 stays at least 1
            // and the division in 刷新方法 never hits zero.
            if (升级数量 > 1)
            {
                所属命中强化状态 = false;
            }
        }
    }
    public bool 冲击强化状态
    {
        get
        {
            return 所属冲击强化状态;
        }
        set
        {
            if (value)
            {
                所属冲击强化状态 = true;
                return;
            }
            if (升级数量 > 1)
            {
                所属冲击强化状态 = false;
            }
        }
    }
    public bool 穿透强化状态
    {
        get
        {
            return 所属穿透强化状态;
        }
        set
        {
            if (value)
            {
                所属穿透强化状态 = true;
                return;
            }
            if (升级数量 > 1)
            {
                所属穿透强化状态 = false;
            }
        }
    }
    public bool 闪避强化状态
    {
        get
        {
            return 所属闪避强化状态;
        }
        set
        {
            if (value)
            {
                所属闪避强化状态 = true;
                return;
            }
            if (升级数量 > 1)
            {
                所属闪避强化状态 = false;
            }
        }
    }
    public bool 防护强化状态
    {
        get
        {
            return 所属防护强化状态;
        }
        set
        {
            if (value)
            {
                所属防护强化状态 = true;
                return;
            }
            if (升级数量 > 1)
            {
                所属防护强化状态 = false;
            }
        }
    }
    public bool 格挡强化状态
    {
        get
        {
            return 所属格挡强化状态;
        }
        set
        {
            if (value)
            {
                所属格挡强化状态 = true;
                return;
            }
            if (升级数量 > 1)
            {
                所属格挡强化状态 = false;
            }
        }
    }

    /// <summary>
    /// Copies only the current multipliers. Bases, flags, 整备力 and the refresh time start fresh.
    /// </summary>
    public 装备升级控制器 复制方法()
    {
        // The copy's bases are 10, so its first 刷新方法 call sets its multipliers back from those
        // bases and drops the copied values.
        return new 装备升级控制器()
        {
            命中强化 = 命中强化,
            冲击强化 = 冲击强化,
            穿透强化 = 穿透强化,
            闪避强化 = 闪避强化,
            格挡强化 = 格挡强化,
            防护强化 = 防护强化
        };
    }
    public void 刷新方法()
    {
        float 消耗值 = 100;
        // Counted once before any base changes, so every enabled stat receives the same share.
        int 升级者数量 = 升级数量;
        long 当前时间 = System.DateTime.Now.ToFileTime() / 1000000;
        long 间隔时间 = 当前时间 - this.刷新时间;
        this.刷新时间 = 当前时间;
        // Divided as floats, so short intervals still add up. For example, 600 units (60 s) over 3
        // stats, divided by 100 and times 整备力 5, adds 10 to each enabled base.
        float 强化增幅 = (float)间隔时间 / 升级者数量 / 消耗值 * this.整备力;
        if (所属命中强化状态)
        {
            命中强化基数 += 强化增幅;
        }
        if (所属冲击强化状态)
        {
            冲击强化基数 += 强化增幅;
        }
        if (所属穿透强化状态)
        {
            穿透强化基数 += 强化增幅;
        }
        if (所属闪避强化状态)
        {
            闪避强化基数 += 强化增幅;
        }
        if (所属格挡强化状态)
        {
            格挡强化基数 += 强化增幅;
        }
        if (所属防护强化状态)
        {
            防护强化基数 += 强化增幅;
        }
        // A base of 10 gives a multiplier of 1. Growth is logarithmic, so 100 gives only 2.
        命中强化 = Mathf.Log10(命中强化基数);
        冲击强化 = Mathf.Log10(冲击强化基数);
        穿透强化 = Mathf.Log10(穿透强化基数);
        闪避强化 = Mathf.Log10(闪避强化基数);
        格挡强化 = Mathf.Log10(格挡强化基数);
        防护强化 = Mathf.Log10(防护强化基数);

    }
    /// <summary>
    /// Counts the enabled flags, from 0 to 6. The setters use it to block disabling the last one.
    /// </summary>
    public int 升级数量
    {
        get
        {
            int 升级者数量 = 0;
            if (所属命中强化状态)
            {
                升级者数量++;
            }
            if (所属冲击强化状态)
            {
                升级者数量++;
            }
            if (所属穿透强化状态)
            {
                升级者数量++;
            }
            if (所属闪避强化状态)
            {
                升级者数量++;
            }
            if (所属格挡强化状态)
            {
                升级者数量++;
            }
            if (所属防护强化状态)
            {
                升级者数量++;
            }
            return 升级者数量;
        }
    }
    /// <summary>
    /// Bases are stored as fixed point times 1000. The write order must match 数据读取方法 exactly.
    /// </summary>
    public void 数据写入方法()
    {
        try
        {
            // Multiplying by 1000 and truncating keeps three decimals. For example, 12.3456 is
            // stored as 12345 and read back as 12.345.
            数据类.字节写入.Write((long)(命中强化基数 * 1000));
            数据类.字节写入.Write((long)(冲击强化基数 * 1000));
            数据类.字节写入.Write((long)(穿透强化基数 * 1000));
            数据类.字节写入.Write((long)(闪避强化基数 * 1000));
            数据类.字节写入.Write((long)(格挡强化基数 * 1000));
            数据类.字节写入.Write((long)(防护强化基数 * 1000));
            // The refresh time and 整备力 are already long, so they are written unscaled.
            数据类.字节写入.Write(刷新时间);
            数据类.字节写入.Write(整备力);
            数据类.字节写入.Write(所属命中强化状态);
            数据类.字节写入.Write(所属冲击强化状态);
            数据类.字节写入.Write(所属穿透强化状态);
            数据类.字节写入.Write(所属闪避强化状态);
            数据类.字节写入.Write(所属格挡强化状态);
            数据类.字节写入.Write(所属防护强化状态);
        }
        catch (System.Exception 异常)
        {
            Debug.Log(异常);
            // The writer may already hold part of the record when this is set.
            数据类.正确数据状态 = false;
        }
    }
    public void 数据读取方法()
    {
        try
        {
            // These reads must follow the same order as the writes, since the values carry no tags
            // and the position alone decides which field each one fills.
            命中强化基数 = (float)数据类.字节读取.ReadInt64() / 1000;
            冲击强化基数 = (float)数据类.字节读取.ReadInt64() / 1000;
            穿透强化基数 = (float)数据类.字节读取.ReadInt64() / 1000;
            闪避强化基数 = (float)数据类.字节读取.ReadInt64() / 1000;
            格挡强化基数 = (float)数据类.字节读取.ReadInt64() / 1000;
            防护强化基数 = (float)数据类.字节读取.ReadInt64() / 1000;
            刷新时间 = 数据类.字节读取.ReadInt64();
            整备力 = 数据类.字节读取.ReadInt64();
            所属命中强化状态 = 数据类.字节读取.ReadBoolean();
            所属冲击强化状态 = 数据类.字节读取.ReadBoolean();
            所属穿透强化状态 = 数据类.字节读取.ReadBoolean();
            所属闪避强化状态 = 数据类.字节读取.ReadBoolean();
            所属格挡强化状态 = 数据类.字节读取.ReadBoolean();
            所属防护强化状态 = 数据类.字节读取.ReadBoolean();
        }
        catch (System.Exception 异常)
        {
            Debug.Log(异常);
            // Fields read before the exception keep their new values, and the rest keep their old
            // ones, so the object may hold a mix.
            数据类.正确数据状态 = false;
        }
    }
}
