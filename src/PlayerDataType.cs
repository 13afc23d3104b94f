/// <summary>
/// Names each save-data section, with None at zero as the default.
/// </summary>
public enum PlayerDataType
{
    None,
    //基础数据
    Basic,
    //背包数据
    Invertory,
    //场景实体数据
    SceneEntity,
    // 员工
    Staff,
    //动物
    Monster,
    // 设置
    Setting,
}
