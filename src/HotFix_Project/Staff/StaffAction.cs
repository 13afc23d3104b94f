/*
 * Lists staff actions, which share names and values with MonsterAction except Jump at 4 and Adopt
 * at 7.
 */
using UnityEngine;

namespace HotFix_Project.Staff
{
    public enum StaffAction
    {
        None,
        Idle,
        Move,        
        Following,
        Jump,
        Sitting,
        Sleep,
        Adopt
    }
}
