/*
 * Coins and store score of the player, and the drinks that the mixing board can make. Spending
 * coins refreshes the MainMenu.
 */
using System;
using System.Collections.Generic;
using Panthea;
using UnityEngine;

namespace HotFix_Project
{
    /// <summary>
    /// Loads the drink table once; the coin and score helpers are static and act on
    /// GameFacade.playerDataMgr, so it must exist before they run.
    /// </summary>
    public class InventoryMgr
    {
        public AlcoholData AlcoholData { get; }

        public InventoryMgr()
        {
            AlcoholData = JsonUtility.FromJson<AlcoholData>(ResMgr.Instance.GetAssetCache<TextAsset>("Data/AlcoholData.json").text);
        }

        /// <summary>
        /// Read again on each use, so it always refers to the current PlayerBasicData.
        /// </summary>
        static PlayerBasicData BasicData => GameFacade.playerDataMgr.PlayerBasicData;

        public static void InitPlayerCoin(int coin) => BasicData.coin = coin;

        public static void InitStoreScore(int score) => BasicData.StoreScore = score;

        /// <summary>
        /// Enough when coin equals cost: 100 coins and cost 100 gives true.
        /// </summary>
        public static bool CheckCoin(int coin) => BasicData.coin >= coin;

        /// <summary>
        /// 消耗金币，负数为增加
        /// </summary>
        public static void CoulmeCoin(int coin)
        {
            // No lower bound: a negative argument adds coins.
            BasicData.coin -= coin;
            // The MainMenu redraws its day, coins and score.
            EventHandler.CallUIRefreshEvent(UIPanelType.MainMenu);
        }
    }

    [Serializable]
    public class AlcoholData
    {
        public List<ItemDetail> itemDetails;

        [Serializable]
        public class ItemDetail
        {
            public int ID;
            public string Name;
            public DynamicProp DynamicProp;
        }

        [Serializable]
        public class DynamicProp
        {
            public int Level;
            public int Rarity;
        }
    }
}
