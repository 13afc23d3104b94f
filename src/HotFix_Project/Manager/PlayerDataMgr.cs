/*
 * The player's data for one week: day, coins and store score, and the stock of cocktail
 * ingredients that the taste queue spends.
 */
using System;

namespace HotFix_Project
{
    public class PlayerDataMgr
    {
        public PlayerBasicData PlayerBasicData = new PlayerBasicData();
        public PlayerInvertoryData PlayerInvertoryData = new PlayerInvertoryData();
    }

    [Serializable]
    public class PlayerBasicData
    {
        public int day = 1;
        public int coin;
        public int StoreScore;
    }

    [Serializable]
    public class PlayerInvertoryData
    {
        // 调酒原料库存，每取一个味道消耗1
        public int CockTailRawCount = 30;

        [Serializable]
        public class Raw
        {
            public TasteType TasteType;
            public string Name;
        }
    }
}
