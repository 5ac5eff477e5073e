/*
 * Shows a dark burst around the parent character: 爆炸方法 shows it, then Update scales it by 1.2 each
 * frame until it exceeds 4. At that point it hides, its scale resets and it moves to a small
 * random offset around the character, ready for the next burst.
 */
using UnityEngine;

public class 暗点控制器 : 二维父控制器
{
    private 角色父控制器 角色;
    private bool 显示状态;
    private void Start()
    {
        材质初始化函数();
        亮度 = 20;
        底色 = new Color(-.8f, -.8f, -.8f);
        透明 = 0.06f;
        比例 = 1;
        角色 = transform.parent.GetComponent<角色父控制器>();
        隐藏方法();
    }
    private void Update()
    {
        if (显示状态)
        {
            比例 *= 1.2f;
            if (比例 > 4)
            {
                隐藏方法();
                显示状态 = false;
                比例 = 1;
                位置 = 角色.位置 + 随机位置函数(0.1f, 0.3f);
            }
        }
    }
    public void 爆炸方法()
    {
        显示方法();
        显示状态 = true;
    }
}
