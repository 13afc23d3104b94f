/*
 * Declares the drink kinds, two game event kinds and the game phases from Prepare through
 * GameOver, all as plain enums.
 */
using UnityEngine;

namespace HotFix_Project
{
    public enum AlcoholType
    {
        Beer,
        Wine,
        Whisky,
        CockTail
    }
    public enum GameEventType
    {
        AddCoin,
        AddFire,
    }
    /// <summary>
    /// 游戏过程，EventSystem监听该类型再触发相应GameEvent
    /// </summary>
    public enum GameProcess
    {
        Prepare,
        Part1,
        Part2,
        GameOver
    }
}
