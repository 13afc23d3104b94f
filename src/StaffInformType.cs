/// <summary>
/// 员工信息类型
/// </summary>
public enum StaffInformType
{
    /// <summary>
    /// 已雇佣
    /// </summary>
    Recruited,   
    /// <summary>
    /// 待招聘
    /// </summary>
    Recruitment,   
}
