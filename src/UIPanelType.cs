/// <summary>
/// Identifies each game panel by an implicit value, from None at 0 to Tips at 14, so adding or
/// reordering members renumbers those after it. None is the default, so a PushRoad whose type is
/// never set names no panel. PushRoad pairs one of these with a string route.
/// </summary>
public enum UIPanelType
{
    /// <summary>
    /// 空面板
    /// </summary>
    None,
    /// <summary>
    ///  准备面板
    /// </summary>
    Prepare,
    /// <summary>
    /// 主菜单面板
    /// </summary>
    MainMenu,
    /// <summary>
    /// 员工面板
    /// </summary>
    Staff,
    /// <summary>
    /// 开发面板
    /// </summary>
    Development,
    /// <summary>
    /// 装潢面板
    /// </summary>
    Decorate,
    /// <summary>
    /// 游戏事件面板
    /// </summary>
    GameEvent,
    /// <summary>
    /// 商店面板
    /// </summary>
    Store,
    /// <summary>
    /// 离线面板
    /// </summary>
    Offline,
    /// <summary>
    /// 设置面板
    /// </summary>
    Setting,
    /// <summary>
    /// 任务面板
    /// </summary>
    Task,
    /// <summary>
    /// 教程面板
    /// </summary>
    Guide,
    /// <summary>
    /// 游戏过程说明面板
    /// </summary>
    Explain,
    /// <summary>
    /// 选择面板
    /// </summary>
    Select,
    /// <summary>
    /// 提示面板
    /// </summary>
    Tips
}
