/// <summary>
/// 猫猫狗狗稀有度（对应各种奖池数组下标）
/// </summary>
public enum PetGradeType
{
    N,
    R,
    SR,
    SSR,
    SP,
    /// <summary>
    /// Whole is value 5, just past SP, so it equals the number of grades.
    /// </summary>
    Whole
}
