/// <summary>
/// 场景类型
/// </summary>
public enum SceneType
{
    /// <summary>
    /// None at zero makes OutDoor 1 and Hall 2, matching the leading digit of SceneEntityType
    /// codes.
    /// </summary>
    None,
    OutDoor,
    Hall
}
