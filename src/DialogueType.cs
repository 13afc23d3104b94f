/// <summary>
/// 对话框类型
/// </summary>
public enum DialogueType
{
    /// <summary>
    /// Zero value, so it is the default for an unset DialogueType.
    /// </summary>
    Up =0,
    Down = 1,
    Left = 2,
    Right = 3,
}
