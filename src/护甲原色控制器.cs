/*
 * Tints an armor layer with the parent character's armor color while not paused. It adds flicker
 * while the character is dormant and switches to a bright (6, 6, 6) base once the character is
 * dead.
 */
using UnityEngine;
public class 护甲原色控制器 : 二维父控制器
{
    private 角色父控制器 角色;
    // 开始方法
    void Start()
    {
        角色 = transform.parent.GetComponent<角色父控制器>();
        材质初始化函数();
        透明 = 0.1f;
        亮度 = 4;
    }
    // 更新方法
    void Update()
    {
        // 如果不是暂停状态
        if (!暂停状态)
        {
            // 让护甲原色的颜色,变成角色身上的盔甲颜色
            底色 = 角色.装备.护甲颜色;
            // 判断角色的状态
            switch (角色.状态)
            {
                case 角色状态枚举.休眠:
                    底色 = 角色.装备.护甲颜色;
                    晃动函数();
                    break;
                case 角色状态枚举.死亡:
                    底色 = new Color(6,6,6);
                    break;
            }
        }
    }
}
