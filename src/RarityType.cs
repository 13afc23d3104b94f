/// <summary>
/// 猫猫狗狗 稀有度
/// </summary>
public enum RarityType
{
    /// <summary>
    /// These are the same five grades in the same order as PetGradeType, but without Whole.
    /// </summary>
    N,
    R,
    SR,
    SSR,
    SP
}
