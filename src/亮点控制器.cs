/*
 * A flash on a character: it stays hidden until 爆炸方法, grows every frame, then hides and moves near
 * the parent character.
 */
using UnityEngine;
public class 亮点控制器 : 二维父控制器
{
    private bool 显示状态;
    private 角色父控制器 角色;
    // 开始方法
    void Start()
    {
        材质初始化函数();
        亮度 = 30;
        底色 = Color.white;
        透明 = 0.06f;
        比例 = 1.3f;
        角色 = transform.parent.GetComponent<角色父控制器>();
        隐藏方法();
    }
    void Update()
    {
        if (显示状态)
        {
            比例 *= 1.2f;
            // Starting at 1.3 and growing by 1.2 per frame, the scale passes 5 on the eighth frame
            // (about 5.59).
            if (比例 > 5)
            {
                隐藏方法();
                显示状态 = false;
                比例 = 1.3f;
                位置 = 角色.位置 + 随机位置函数(0.1f, 0.3f);
            }
        }
        else
        {
            隐藏方法();
        }
    }
    public void 爆炸方法()
    {
        显示方法();
        显示状态 = true;
    }
}
