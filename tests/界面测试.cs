using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class 界面测试
{
    private static bool 显示状态(string 界面, string 路径)
    {
        return 测试场景.界面对象(界面, 路径).activeInHierarchy;
    }

    private static string 文字(string 界面, string 路径)
    {
        return 测试场景.界面对象(界面, 路径).GetComponent<Text>().text;
    }

    [Fact]
    public void 菜单暂停并显示继续情报回家_继续接着玩_回家黑屏回到家()
    {
        测试场景.新游戏方法();
        测试场景.出门方法();
        Assert.False(显示状态("主界面", "继续"));
        测试场景.点击方法("主界面", "菜单");
        场景.运行方法(1);
        Assert.True(二维父控制器.暂停状态);
        Assert.True(显示状态("主界面", "继续") && 显示状态("主界面", "情报") && 显示状态("主界面", "回家"));
        Assert.Equal("设置", 文字("主界面", "菜单/文字"));
        Assert.Equal("回家", 文字("主界面", "回家/文字"));

        测试场景.点击方法("主界面", "继续");
        场景.运行方法(1);
        Assert.False(二维父控制器.暂停状态);
        Assert.False(显示状态("主界面", "继续"));

        测试场景.点击方法("主界面", "菜单");
        测试场景.点击方法("主界面", "回家");
        场景.运行方法(205);
        Assert.Equal(Vector2.zero, 测试场景.玩家.位置);
        Assert.Equal("装备", 文字("主界面", "回家/文字"));
    }

    [Fact]
    public void 在家打开菜单把俘虏变成对应装备的整备力_选好装备就换上()
    {
        测试场景.新游戏方法();
        主界面控制器.重武俘虏 = 3;
        测试场景.点击方法("主界面", "菜单");
        Assert.Equal(0, 主界面控制器.重武俘虏);
        Assert.Equal("整备力:0", 文字("主界面", "整备文字"));
        测试场景.点击方法("主界面", "重武");
        Assert.Equal("整备力:3", 文字("主界面", "整备文字"));
        Assert.Same(装备类型控制器.轻装, 主界面控制器.当前装备.类型);
        测试场景.点击方法("主界面", "回家");
        Assert.Same(装备类型控制器.重武, 主界面控制器.当前装备.类型);
    }

    [Fact]
    public void 强化开关点一下就关_最后一个关不掉_变暗的开关还能点开()
    {
        测试场景.新游戏方法();
        测试场景.点击方法("主界面", "菜单");
        string[] 属性数组 = { "命中", "冲击", "穿透", "闪避", "格挡", "防护" };
        foreach (string 属性 in 属性数组)
        {
            测试场景.点击方法("主界面", 属性);
        }
        场景.运行方法(1);
        for (int i = 0; i < 5; i++)
        {
            Assert.Equal(0.3f, 测试场景.按钮对象("主界面", 属性数组[i]).亮度);
        }
        Assert.Equal(1f, 测试场景.按钮对象("主界面", "防护").亮度);
        测试场景.点击方法("主界面", "命中");
        场景.运行方法(1);
        Assert.Equal(1f, 测试场景.按钮对象("主界面", "命中").亮度);
    }

    [Fact]
    public void 设置界面_亮度让树变亮_音乐开关_退出游戏()
    {
        测试场景.新游戏方法();
        测试场景.点击方法("主界面", "菜单");
        测试场景.点击方法("主界面", "菜单");
        场景.运行方法(1);
        Assert.True(显示状态("设定界面", "亮度"));
        树控制器 树 = 测试场景.根对象("树").GetComponent<树控制器>();
        Assert.Equal(0.0025f, 树.透明);
        测试场景.点击方法("设定界面", "亮度");
        Assert.Equal(0.005f, 树.透明);

        AudioSource 音乐 = 角色摄像机控制器.自身.GetComponent<AudioSource>();
        测试场景.点击方法("设定界面", "音乐");
        Assert.False(音乐.isPlaying);
        测试场景.点击方法("设定界面", "音乐");
        Assert.True(音乐.isPlaying);

        测试场景.点击方法("设定界面", "关闭");
        场景.运行方法(1);
        Assert.False(显示状态("设定界面", "亮度"));
        测试场景.点击方法("主界面", "菜单");
        string 输出 = 测试场景.输出方法(() => 测试场景.点击方法("设定界面", "退出游戏"));
        Assert.Contains("Application.Quit", 输出);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void 震动和晃动关掉后被打中不再震动和晃镜头_打开后又会()
    {
        测试场景.新游戏方法();
        测试场景.点击方法("主界面", "菜单");
        测试场景.点击方法("主界面", "菜单");
        测试场景.点击方法("设定界面", "震动");
        测试场景.点击方法("设定界面", "晃动");
        Assert.False(被打中时镜头晃动(out bool 震动));
        Assert.False(震动);
        测试场景.点击方法("设定界面", "震动");
        测试场景.点击方法("设定界面", "晃动");
        Assert.True(被打中时镜头晃动(out 震动));
        Assert.True(震动);
    }

    private static bool 被打中时镜头晃动(out bool 震动)
    {
        装备控制器 武器 = new 装备控制器 { 类型 = 装备类型控制器.轻装 };
        string 输出 = 测试场景.输出方法(() =>
        {
            玩家控制器.命中判定方法(测试场景.玩家.位置, 武器, 0.1f);
            场景.运行方法(1);
        });
        震动 = 输出.Contains("Handheld.Vibrate");
        float 相对角度 = (角色摄像机控制器.自身.角度 - 角色摄像机控制器.相机角度 + 360) % 360;
        场景.运行方法(200);
        return 相对角度 > 5 && 相对角度 < 355;
    }

    [Fact]
    public void 新出现的情报点亮红点_在情报界面打开它那一栏就列出来并熄灭红点()
    {
        测试场景.新游戏方法();
        测试场景.点击方法("主界面", "菜单");
        测试场景.点击方法("主界面", "情报");
        测试场景.点击方法("情报界面", "操作");
        场景.运行方法(1);
        Assert.Contains("【操作】", 文字("情报界面", "内容"));
        测试场景.点击方法("情报界面", "关闭");
        场景.运行方法(1);
        Assert.False(显示状态("主界面", "情报/红点"));

        测试场景.点击方法("主界面", "重武");
        Assert.True(显示状态("主界面", "情报/红点"));
        测试场景.点击方法("主界面", "情报");
        测试场景.点击方法("情报界面", "技巧");
        场景.运行方法(1);
        Assert.Contains("【重型武器】", 文字("情报界面", "内容"));
        Assert.DoesNotContain("【操作】", 文字("情报界面", "内容"));
        Assert.False(显示状态("主界面", "情报/红点"));
    }

    [Fact]
    public void 护甲色点显示玩家的三种防御颜色_睡着的敌人显出护甲底色_拖尾跟着武器颜色()
    {
        测试场景.新游戏方法();
        玩家控制器.命中判定方法(测试场景.玩家.位置, new 装备控制器 { 类型 = 装备类型控制器.重甲 }, 1);
        场景.运行方法(1);
        玩家控制器 玩家 = 测试场景.玩家;
        Assert.Equal(玩家.装备.红色, 颜色(玩家, "红色").红色);
        Assert.Equal(玩家.装备.绿色, 颜色(玩家, "绿色").绿色);
        Assert.Equal(玩家.装备.蓝色, 颜色(玩家, "蓝色").蓝色);

        Color 武器颜色 = 玩家.装备.武器颜色;
        Color 拖尾颜色 = 玩家.transform.Find("伤害点").Find("拖尾").GetComponent<TrailRenderer>().startColor;
        Assert.Equal(武器颜色.r / 武器颜色.b, 拖尾颜色.r / 拖尾颜色.b, 3);
        Assert.Equal(武器颜色.g / 武器颜色.b, 拖尾颜色.g / 拖尾颜色.b, 3);

        敌人控制器 敌人 = (敌人控制器)敌人主控制器.敌人数组.获取方法(0);
        Assert.Equal(角色状态枚举.休眠, 敌人.状态);
        二维父控制器 护甲 = 敌人.transform.Find("护甲").GetComponent<二维父控制器>();
        Assert.True(护甲.gameObject.activeSelf);
        Assert.Equal(敌人.装备.护甲颜色, 护甲.底色);
        Assert.False(敌人.transform.Find("伤害点").gameObject.activeSelf);
    }

    private static 二维父控制器 颜色(角色父控制器 角色, string 名字)
    {
        return 角色.transform.Find(名字).GetComponent<二维父控制器>();
    }
}
