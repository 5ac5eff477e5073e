using System.IO;
using UnityEngine;
using Xunit;

// 游戏全是静态状态:测试一个一个跑
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class 存档测试
{
    [Fact]
    public void 第一次启动写下存档并黑屏回家_换上重武存档后再启动就穿着重武()
    {
        测试场景.启动方法(保留存档: false);
        场景.运行方法(1);
        Assert.True(File.Exists(测试场景.存档路径));
        Assert.True(二维父控制器.暂停状态);
        Assert.StartsWith("这是一个节奏非常快的动作游戏", 主界面控制器.文字.text);
        场景.运行方法(250);
        Assert.False(二维父控制器.暂停状态);
        Assert.Equal(Vector2.zero, 测试场景.玩家.位置);

        测试场景.点击方法("主界面", "菜单");
        测试场景.点击方法("主界面", "重武");
        测试场景.点击方法("主界面", "回家");
        Assert.Same(装备类型控制器.重武, 主界面控制器.当前装备.类型);
        场景.运行方法(260);

        测试场景.新游戏方法(保留存档: true);
        Assert.Same(装备类型控制器.重武, 主界面控制器.当前装备.类型);
    }

    [Fact]
    public void 坏掉的存档照样启动并穿着轻装()
    {
        File.WriteAllBytes(测试场景.存档路径, new byte[] { 1, 2, 3 });
        测试场景.新游戏方法(保留存档: true);
        Assert.Same(装备类型控制器.轻装, 主界面控制器.当前装备.类型);
        Assert.StartsWith("这是一个节奏非常快的动作游戏", 主界面控制器.文字.text);
    }

    [Fact]
    public void 在家打开菜单时最多每5秒写一次存档_情报按名字读回()
    {
        测试场景.新游戏方法();
        测试场景.点击方法("主界面", "菜单");
        测试场景.点击方法("主界面", "重武");
        Assert.True(主界面控制器.重型武器情报.出现状态);
        string 输出 = 测试场景.输出方法(() => 场景.运行方法(600));
        int 写入次数 = 输出.Split("数据写入方法").Length - 1;
        Assert.InRange(写入次数, 2, 3);

        主界面控制器.重型武器情报.出现状态 = false;
        测试场景.新游戏方法(保留存档: true);
        Assert.True(主界面控制器.重型武器情报.出现状态);
    }

    [Fact]
    public void 重新开始让升级和情报回到最初()
    {
        测试场景.新游戏方法();
        测试场景.点击方法("主界面", "菜单");
        测试场景.点击方法("主界面", "重武");
        测试场景.点击方法("主界面", "命中");
        场景.运行方法(1);
        Assert.Equal(0.3f, 测试场景.按钮对象("主界面", "命中").亮度);
        测试场景.点击方法("主界面", "菜单");
        测试场景.点击方法("设定界面", "重新开始");
        场景.运行方法(1);
        Assert.Equal(1f, 测试场景.按钮对象("主界面", "命中").亮度);
        Assert.False(主界面控制器.重型武器情报.出现状态);
    }

    [Fact]
    public void 数字数组按写入的顺序读回数字和状态()
    {
        数字数组 数组 = new 数字数组(3);
        数组.写入方法(42);
        数组.写入方法(true);
        数组.写入方法(false);
        数组.指针 = 0;
        Assert.Equal(42, 数组.读取方法());
        Assert.True(数组.读取状态方法());
        Assert.False(数组.读取状态方法());
    }
}
