/*
 * Defines staff jobs and tastes, then state and transition sets for staff and, in a separate
 * namespace, for monsters. Each set starts with a None or Null member at zero, the default for an
 * unset field.
 */
using UnityEngine;

namespace HotFix_Project
{
    public enum StaffJobType
    {
        None,
        HappyCat,
        Bartender,
        Cleaner,
        Salesman,
        Singer,
        DJ,
        Aural
    }
    public enum TasteType
    {
        None,
        Sour,
        Sweet,
        Spicy,
        Seasoning
    }

    #region  Staff

    public enum StaffStateID
    {
        NullStateID,
        Enter,
        Idle,
        Working,
        Playing,
        Sleeping,
        Talking,
        Exiting
    }

    /// <summary>
    /// Each staff transition after NullTransition mirrors one state with the same value: DoWork is
    /// 3, like Working.
    /// </summary>
    public enum StaffTransition
    {
        NullTransition,
        Enter,
        DoIdle,
        DoWork,
        DoPlay,
        DoSleep,
        DoTalk,
        DoExit
    }
    #endregion
}

namespace HotFix_Project.Monster
{
    #region Monster
    public enum MonsterStateID
    {
        NullStateID,
        Passbying,
        Durnking,
        Drinking,
        Talking,
        Strolling,
        FindOccupyTrans,
        WaitingShop,
        ChackOuting,
        Exit
    }

    /// <summary>
    /// There are seven transitions against ten monster states, so the two sets do not map
    /// one-to-one.
    /// </summary>
    public enum MonsterTransition
    {
        NullTransition,
        Durnk,
        WaitShop,
        FindOccupy,
        Shop,
        ChackOut,
        CloseShop,
    }
    #endregion
}
