/*
 * Pairs a target UI panel type with an array of route strings.
 */
namespace HotFix_Project
{
    public struct PushRoad
    {
        public UIPanelType type;
        public string[] road;
    }
}
