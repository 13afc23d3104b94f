/// <summary>
/// 客户类型
/// </summary>
public enum CustomerType
{
    /// <summary>
    /// Zero value, so it is the default for an unset CustomerType.
    /// </summary>
    common = 0,
    accompanying = 1,
    randomTask = 2,
    needPets = 3,
    noDemand = 4,
    conditional = 5,
}
