/// <summary>
/// Two-valued outcome in which Success is the zero value and therefore the default.
/// </summary>
public enum DevelopmentState
{
    Success,
    Fail,
}
