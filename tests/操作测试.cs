/*
 * Drives the game through the same inputs a player would use, typed lines and touch points, then
 * checks the player, enemy and camera state that results. Each test first calls 测试场景.新游戏方法 for a
 * fresh launch. 场景.运行方法(n, point) holds a touch at point for n frames, and 场景.运行方法(n) runs n
 * frames with nothing touched.
 */
using UnityEngine;
using Xunit;

public class 操作测试
{
    private static readonly Vector2 左边按下点 = new Vector2(300, 300);

    [Fact]
    public void 启动程序按输入的行运行帧并打印状态行()
    {
        测试场景.新游戏方法();
        string 输出 = 测试场景.输出方法(() =>
        {
            // Each input line here returns false, even a comment line; the assertions below check
            // only what was printed.
            Assert.False(场景.输入行方法("# 注释"));
            Assert.False(场景.输入行方法("1"));
            Assert.False(场景.输入行方法("1 100 100"));
            Assert.False(场景.输入行方法("一 2"));
        });
        // Trim drops the trailing newline, so the last element is the last printed line and not an
        // empty string.
        string[] 行数组 = 输出.Trim().Split('\n');
        Assert.Matches(@"^帧 \d+ 玩家 \(0\.00, 0\.00\) 角度 0\.0 状态 正常 防御 1\.00$", 行数组[0]);
        // Exactly two status lines must come out of the four inputs.
        Assert.Equal(2, System.Array.FindAll(行数组, 行 => 行.StartsWith("帧 ")).Length);
        Assert.Contains("主界面/菜单/文字: 设置", 行数组);
        // The last input, whose first field is not a number, must produce the final line, which
        // starts with 看不懂这一行.
        Assert.StartsWith("看不懂这一行", 行数组[行数组.Length - 1]);
    }

    [Fact]
    public void 左半边向上拖就前进_横着拖就转向_向下拖就后退()
    {
        测试场景.新游戏方法();
        // One pressed frame at 左边按下点 starts the drag before the finger moves 200 pixels up in y.
        场景.运行方法(1, 左边按下点);
        场景.运行方法(100, new Vector2(300, 500));
        Vector2 位置 = 测试场景.玩家.位置;
        Assert.True(位置.y > 5);
        Assert.InRange(位置.x, -0.1f, 0.1f);
        Assert.Equal(0, 测试场景.玩家.角度, 2);
        // 松开手就停下
        场景.运行方法(1);
        位置 = 测试场景.玩家.位置;
        场景.运行方法(20);
        Assert.Equal(位置, 测试场景.玩家.位置);

        // 向右拖:角度减小,顺时针转向右边
        场景.运行方法(1);
        场景.运行方法(1, 左边按下点);
        场景.运行方法(20, new Vector2(450, 300));
        // The angle is kept between 0 and 360 degrees, so a small clockwise turn from 0 wraps to
        // just under 360.
        Assert.InRange(测试场景.玩家.角度, 300, 359);

        场景.运行方法(1);
        场景.运行方法(1, 左边按下点);
        场景.运行方法(1, new Vector2(300, 100));
        位置 = 测试场景.玩家.位置;
        // 朝向 is read before the downward drag moves the player.
        Vector2 朝向 = 测试场景.玩家.相对位置方法(0, 1);
        场景.运行方法(10, new Vector2(300, 100));
        Vector2 位移 = 测试场景.玩家.位置 - 位置;
        // A negative dot product means the player moved against 朝向; the -0.15 bound asks for a
        // clear backward shift over 10 frames.
        Assert.True(位移.x * 朝向.x + 位移.y * 朝向.y < -0.15f);
    }

    [Fact]
    public void 按住右边蓄力_松开出招_打中身前的敌人()
    {
        测试场景.新游戏方法();
        测试场景.出门方法();
        敌人控制器 敌人 = 测试场景.身边敌人方法(new Vector2(0, 0.9f));
        场景.运行方法(60);
        float 最高亮度 = 0;
        // 玩家先被敌人打中的话,这一招会被打断,再来一次
        for (int 次数 = 0; 次数 < 5 && 敌人.装备.最大防御 >= 1; 次数++)
        {
            // x = 1500 puts the touch on the right of the screen, unlike the x = 300 drags.
            场景.运行方法(100, new Vector2(1500, 500));
            // Brightness is sampled once per attempt, at the end of the 100-frame hold and before
            // the release.
            最高亮度 = Mathf.Max(最高亮度, 测试场景.玩家.武器亮度);
            // 60 frames with no touch release the hold.
            场景.运行方法(60);
        }
        Assert.True(最高亮度 > 1.4f);
        Assert.True(敌人.装备.最大防御 < 1);
    }

    [Fact]
    public void 贴着屏幕边缘滑动在5到60之间缩放镜头_倾斜手机转动镜头()
    {
        测试场景.新游戏方法();
        Input.acceleration = new Vector3(0.5f, 0, 0);
        场景.运行方法(500);
        // Adding 360 before % keeps the result in 0 to 360; camera 10 and player 55 give (10 - 55
        // + 360) % 360 = 315.
        float 相对角度 = (角色摄像机控制器.自身.角度 - 测试场景.玩家.角度 + 360) % 360;
        Assert.InRange(相对角度, 314, 317);
        Input.acceleration = new Vector3(0, 0, 0);

        场景.运行方法(1, new Vector2(10, 1000));
        场景.运行方法(2, new Vector2(10, 10));
        // A 990-pixel drag down along the left edge must land exactly on the upper limit 60.
        Assert.Equal(60, 角色摄像机控制器.摄像机.orthographicSize);
        场景.运行方法(1);
        场景.运行方法(1, new Vector2(1910, 10));
        场景.运行方法(2, new Vector2(1910, 1000));
        // The same drag reversed on the right edge must end at the lower limit 5.
        Assert.Equal(5, 角色摄像机控制器.摄像机.orthographicSize);
        场景.运行方法(1);
        场景.运行方法(1, new Vector2(10, 100));
        场景.运行方法(2, new Vector2(10, 50));
        // Starting from 5, a 50-pixel drag down on the left edge must reach 10, checked to 3
        // decimal places.
        Assert.Equal(10, 角色摄像机控制器.摄像机.orthographicSize, 3);
    }
}
