/*
 * Runs capture binding. While the static flag is on, each 0.5 s it lights the next of 15 ropes in
 * a shuffled order. Once the index passes 16, it calls the player's binding end every tick until
 * the flag clears. Clearing the flag resets the index and hides all ropes. It also fades the UI
 * text each frame, and 文字显示方法 shows a message in it.
 */
using UnityEngine;
using UnityEngine.UI;

public class 绳子主控制器 : 二维父控制器
{
    public static 情报控制器 捆绑情报 = new 情报控制器(情报控制器.技巧数组)
    {
        名字 = "捆绑",
        出现状态 = false,
        内容 = "当击晕一个敌人后,就要俘虏他.\n" +
        "需要来到击倒俘虏的身边,站住不动.\n" +
        "头上的计时动画结束后,就完成了捆绑."
    };
    private static bool 所属绑缚状态;
    public static 对象数组 绳子数组;
    public static int[] 顺序数组;
    private int 当前绑缚序号;
    private float 绑缚时间;
    public bool 状态;
    private void Awake()
    {
        绳子数组 = new 对象数组(15);
        顺序数组 = new int[15];
        绑缚初始化函数();
    }
    /// <summary>
    /// Only a change from false to true reshuffles the rope order, so repeated true writes keep the
    /// current order.
    /// </summary>
    public static bool 绑缚状态
    {
        set
        {
            if (value)
            {
                if (!所属绑缚状态)
                {
                    绑缚初始化函数();
                    所属绑缚状态 = true;
                }
            }
            else
            {
                所属绑缚状态 = false;
            }
        }
    }
    private static void 绑缚初始化函数()
    {
        // Fills every slot with the value 100 to mark it free, then drops 0–14 into random free
        // slots, which gives a random permutation.
        for (int i = 0; i < 15; i++)
        {
            顺序数组[i] = 100;
        }
        for (int i = 0; i < 15; i++)
        {
            int 随机;
            for (随机 = Random.Range(0, 15); 顺序数组[随机] != 100; 随机 = Random.Range(0, 15))
            {
            }
            顺序数组[随机] = i;
        }
    }
    private void Update()
    {
        // Copied before the pause check, so it tracks the flag even while paused.
        状态 = 所属绑缚状态;
        if (暂停状态) return;
        if (所属绑缚状态)
        {
            if (当前时间 > 绑缚时间)
            {
                绑缚时间 = 当前时间 + 0.5f;

                // Indices 15 and 16 are idle ticks. From 17 on, the end response runs each 0.5 s
                // while binding stays on.
                if (当前绑缚序号 > 16)
                {
                    玩家控制器.绑缚结束响应方法();

                }
                else if (当前绑缚序号 < 15)
                {
                    ((绳子控制器)绳子数组.获取方法(顺序数组[当前绑缚序号])).随机颜色方法();
                }
                当前绑缚序号++;
                捆绑情报.出现状态 = true;
            }
        }
        else
        {
            当前绑缚序号 = 0;
            for (int i = 0; i < 绳子数组.数量; i++)
            {
                绳子数组.获取方法(i).隐藏方法();
            }
        }

        主界面控制器.文字持续消失函数();
    }

    public static void 文字显示方法(string 信息)
    {

        Text 文字 = 主界面控制器.文字;
        文字.gameObject.SetActive(true);
        文字.text = 信息;
        文字.color = new Color(1, 1, 1, 1);
    }

}
