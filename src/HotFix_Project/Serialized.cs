/*
 * Defines a contract for loading and saving string data by name, plus four ingredient groups of
 * four flavours each: spicy, sour, sweet and seasoning.
 */
using System;

namespace HotFix_Project
{
    /// <summary>
    /// InitAsync and ClearAllAsync report completion through the passed Action, while Exists,
    /// LoadData and SaveData work synchronously on a string name.
    /// </summary>
    public interface IPlayerDataLoader
    {
        void InitAsync(Action onComplete);
        bool Exists(string name);
        string LoadData(string name);
        void SaveData(string name, string data);
        void ClearAllAsync(Action onComplete);
    }

    public enum SpicyType
    {
        BlackPepper,
        Ginger,
        Mint,
        Soda
    }

    public enum SourType
    {
        Grapefruit,
        GreenLemon,
        Olive,
        Orange,
    }
    public enum SweetType
    {
        Honey,
        Sugar,
        Syrup,
        TonicWater
    }
    public enum SeasoningType
    {
        Almond,
        Cinnamon,
        Cream,
        RoseSalt
    }
}
