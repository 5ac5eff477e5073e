/*
 * Exposes the scene camera and this controller through static fields set in Awake.
 */
using UnityEngine;
public class 场景摄像机控制器 : 二维父控制器
{
    // 静态相机
    public static Camera 摄像机;
    // 静态相机控制器
    public static 场景摄像机控制器 自身;
    private void Awake()
    {
        // 获得相机组件
        摄像机 = GetComponent<Camera>();
        // Static类使用<类名><属性名>进行调用
        // Static使用<类名>进行调用
        自身 = this;
    }
}
