/*
 * Manages one save file in the persistent data folder through static binary writer and reader
 * streams. Callers open with 写入开始方法 or 读取开始方法, check 正确数据状态, use 字节写入 or 字节读取, then close with the
 * matching end method. There is a single file stream field, so opening one direction replaces the
 * stream the other would close.
 */
using System;
using UnityEngine;
using System.IO;
public class 数据类
{
    // 设置一个静态只读字段来存储文件路径
    private static readonly string 路径 = $"{Application.persistentDataPath}/数据.sav";
    // 创建一条新的数据储存路径
    // 流类封装底层机器逻辑，把繁杂的底层逻辑细节隐藏起来
    private static FileStream 文件流;
    public static BinaryWriter 字节写入;
    public static BinaryReader 字节读取;
    // 正确数据状态
    public static bool 正确数据状态;
    // 写入方法
    public static void 写入开始方法()
    {
        // 数据状态为真
        正确数据状态 = true;
        // FileMode.Create truncates any existing save as soon as writing starts.
        try
        {
            // 字节流用来写入长字节流
            // 方法(路径,文件写入方式,文件读取方式,文件访问方式)
            // FileMode 可以参考文件模式
            // FileAccess 可以参考文件访问
            // 文件的路径
            文件流 = new FileStream(路径, FileMode.Create, FileAccess.Write);
            // 字节写入
            字节写入 = new BinaryWriter(文件流);
        }
        catch (Exception e)
        {
            // 数据状态为假
            正确数据状态 = false;
            // 控制台输出
            // 方法(报错内容)
            Debug.Log(e);
            // 方法()关闭文件写入机器
            字节写入?.Close();
            // 方法()关闭字节流
            文件流?.Close();
        }
    }
    // 游戏在写入数据完成后要调用一次【写入结束方法】关闭所有流资源，避免内存溢出。
    public static void 写入结束方法()
    {
        // 关闭文件写入机器
        字节写入.Close();
        // 关闭字节流
        文件流.Close();
    }
    // 读取开始方法
    public static void 读取开始方法()
    {
        // 数据状态为真
        正确数据状态 = true;
        // Only IOException is caught here; a missing save (FileNotFoundException is an
        // IOException) sets 正确数据状态 false, while other exception types propagate to the caller.
        try
        {
            // 文件的路径
            // 方法(路径,文件写入方式,文件读取方式,文件访问方式)
            文件流 = new FileStream(路径, FileMode.Open, FileAccess.Read);
            // 字节读取
            字节读取 = new BinaryReader(文件流);
        }
        // 捕获异常
        // 初始化异常处理类型
        catch (System.IO.IOException e)
        {
            // 数据状态为假
            正确数据状态 = false;
            // 控制台输出
            // 方法(报错内容)
            Debug.Log(e);
            // 方法()关闭文件写入机器
            字节读取?.Close();
            // 方法()关闭字节流
            文件流?.Close();
        }
    }
    // 第一次启动还没有存档时,读取从未打开,没有可关的就跳过
    public static void 读取结束方法()
    {
        // 关闭文件写入机器
        字节读取?.Close();
        // 关闭字节流
        文件流?.Close();
    }
}
