/// <summary>
/// Four categories of 情报 entries, numbered from 0 in declaration order.
/// </summary>
public enum 情报类型枚举 {
    操作,
    技巧,
    剧情,
    花絮,

}
