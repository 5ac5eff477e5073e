/*
 * A character camera that exposes itself, its camera and its audio through static fields and holds
 * a base angle, 相机角度. After 摇晃方法 it swings around that angle as a damped spring until both the
 * speed and the offset fall below 0.01 degrees.
 */
using UnityEngine;
public class 角色摄像机控制器 : 二维父控制器
{
    // 静态相机
    public static Camera 摄像机;
    // 静态相机控制器
    public static 角色摄像机控制器 自身;
    // 静态相机角度
    public static float 相机角度;
    // 静态音源组件
    private static AudioSource 音乐;
    private static float 摇晃角度;
    private static float 摇晃速度;
    private void Awake()
    {
        // 获得相机组件
        摄像机 = GetComponent<Camera>();
        // 获得音源组件
        音乐 = GetComponent<AudioSource>();
        // Static类使用<类名>直接进行调用
        自身 = this;
    }
    // 每帧的间隔定期刷新所调用的函数
    private void Update()
    {
        if (Mathf.Abs(摇晃速度) > 0.01f)
        {
            摇晃刷新函数();
        }
        else
        {
            if (Mathf.Abs(摇晃角度) > 0.01f)
            {
                摇晃刷新函数();
            }
            else
            {
                角度 = 相机角度;
            }
        }
    }
    // 音乐播放开始方法
    public static void 音乐播放方法()
    {
        音乐.Play();
    }
    // 音乐关闭方法
    public static void 音乐关闭方法()
    {
        音乐.Stop();
    }
    private void 摇晃刷新函数()
    {
        // Each frame the offset is pulled back by a tenth and 90% of the speed is kept, so a 20°
        // kick oscillates and decays toward 0.
        float 方向矫正 = -摇晃角度 / 10;
        摇晃速度 += 方向矫正;
        摇晃速度 *= 0.9f;
        摇晃角度 += 摇晃速度;
        角度 = 相机角度 + 摇晃角度;
    }
    public static void 摇晃方法()
    {
        if (设定界面控制器.晃动状态)
        {
            摇晃角度 = 15 + 随机数 * 15;
            if (正负随机数 < 0)
            {
                摇晃角度 = -摇晃角度;
            }
        }
    }
}
