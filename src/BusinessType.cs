/// <summary>
/// 经营类型
/// </summary>
public enum BusinessType
{
    /// <summary>
    /// Zero value, so it is the default for an unset BusinessType.
    /// </summary>
    None = 0,
    shoppingIncome = 1,
    otherIncome = 2,
    EmployeeWages = 3,
    BuildingUpgrading = 4,
}
