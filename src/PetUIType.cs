/// <summary>
/// 猫猫狗狗区分
/// </summary>
public enum PetUIType
{
    Cat,
    Dog,
    /// <summary>
    /// Whole is value 2, after Cat and Dog, so it equals the number of kinds.
    /// </summary>
    Whole
}
