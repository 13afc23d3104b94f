/*
 * Lists monster actions, which share names and values with StaffAction except at 4 and 7.
 */
using UnityEngine;

namespace HotFix_Project.Monster
{
    public enum MonsterAction
    {
        None,
        Idle,
        Move,       
        Following,
        Cry,
        Sitting,
        Sleep,
        Durnk
    }
}
