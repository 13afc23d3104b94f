/// <summary>
/// 客户事件类型
/// </summary>
public enum CustomerEventType
{
    /// <summary>
    /// Zero value, so it is the default for an unset CustomerEventType.
    /// </summary>
    None = 0,
    Type1 = 1,
    Type2 = 2,
    Type3 = 3,
}
