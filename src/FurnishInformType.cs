/// <summary>
/// 家具状态类型
/// </summary>
public enum FurnishInformType
{
    /// <summary>
    /// Zero value, so it is the default for an unset FurnishInformType.
    /// </summary>
    Used = 0,
    Buy = 1,
    Available = 2,
    Lock = 3,
}
