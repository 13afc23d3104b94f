/*
 * Owns the day's GameProcessEntity and the week's data: the days (HappyDay) and the night events
 * (HappyEvent). Update runs the day each frame and, when a night stage's time is over, moves on
 * from Part1 to Part2 and from Part2 to GameOver.
 */
using System;
using System.Collections.Generic;
using HotFix_Project.Logic;
using Panthea;
using UnityEngine;

namespace HotFix_Project
{
    /// <summary>
    /// The day starts in StartDay, and Update must be called each frame after it, because
    /// gameProcessEntity is null until then.
    /// </summary>
    public class GameProcessMgr
    {
        // 前夜、后夜各持续的秒数
        private const float PartOneTime = 30f;
        /// <summary>
        /// Both durations are handed to InitProcess at the start of every day.
        /// </summary>
        private const float PartTwoTime = 30f;

        /// <summary>
        /// Parsed once in the constructor; the JSON assets must already be in ResMgr's cache.
        /// </summary>
        private readonly HappyDay happyDay;
        private readonly HappyEvent happyEvent;

        // 玩家做过选择的事件
        public readonly List<HappyEvent.ItemDetail> happyEvents = new List<HappyEvent.ItemDetail>();

        /// <summary>
        /// Replaced by a new entity on each StartDay.
        /// </summary>
        public GameProcessEntity gameProcessEntity { get; private set; }

        public GameProcessMgr()
        {
            happyDay = JsonUtility.FromJson<HappyDay>(ResMgr.Instance.GetAssetCache<TextAsset>("Data/HappyDay.json").text);
            happyEvent = JsonUtility.FromJson<HappyEvent>(ResMgr.Instance.GetAssetCache<TextAsset>("Data/HappyEvent.json").text);
        }

        public void StartDay()
        {
            // Built from the current day, so ReGame changes the day before calling StartDay.
            gameProcessEntity = new GameProcessEntity(GameFacade.playerDataMgr.PlayerBasicData.day);
            gameProcessEntity.InitProcess(PartOneTime, PartTwoTime);
        }

        public void Update()
        {
            gameProcessEntity.Processing();
            // Both flags must be set; clearing overByTime makes each stage change happen once per
            // timeout.
            if (!gameProcessEntity.overByTime || !gameProcessEntity.TimerTools.IsTimeOver) return;
            gameProcessEntity.overByTime = false;
            // Only Part1 and Part2 advance; any other stage stays as it is.
            if (gameProcessEntity.GameProcess == GameProcess.Part1)
                gameProcessEntity.StartProcess(GameProcess.Part2);
            else if (gameProcessEntity.GameProcess == GameProcess.Part2)
                gameProcessEntity.StartProcess(GameProcess.GameOver);
        }

        /// <summary>
        /// Returns null when no entry has that day.
        /// </summary>
        public HappyDay.ItemDetail GetHappyDay(int day) => happyDay.itemDetails.Find(d => d.Day == day);

        public HappyEvent.ItemDetail GetRandomHappyEvent(List<int> events)
        {
            // Picks a random ID from the list; an empty list throws, and an ID with no event gives
            // null.
            var id = events[UnityEngine.Random.Range(0, events.Count)];
            return happyEvent.itemDetails.Find(e => e.ID == id);
        }

        /// <summary>
        /// Applies the effect and returns it as text, such as 金币+200.
        /// </summary>
        public string DisposeGameEvent(HappyEvent.GameEvent gameEvent)
        {
            var basicData = GameFacade.playerDataMgr.PlayerBasicData;
            switch (gameEvent.EventType)
            {
                case GameEventType.AddCoin:
                    // 扣钱最多扣到0
                    InventoryMgr.CoulmeCoin(Math.Min(-gameEvent.Value, basicData.coin));
                    // The text shows the raw Value with its sign (+200, -500, 0), even when less
                    // was taken.
                    return $"金币{gameEvent.Value:+0;-0;0}";
                case GameEventType.AddFire:
                    // The score has no bound and can go below zero; the event hands the new total
                    // to the MainMenu.
                    basicData.StoreScore += gameEvent.Value;
                    EventHandler.CallRefashScoreEvent(basicData.StoreScore);
                    return $"人气{gameEvent.Value:+0;-0;0}";
            }
            // Any other event type changes nothing and returns an empty string.
            return "";
        }

        /// <summary>
        /// Events are appended in order, duplicates included.
        /// </summary>
        public void AddNewHappyEvent(HappyEvent.ItemDetail eventItem) => happyEvents.Add(eventItem);

        /// <summary>
        /// true: the next day; false: a new game from day 1 with the mixing board cleared.
        /// </summary>
        public void ReGame(bool nextDay)
        {
            if (nextDay)
            {
                GameFacade.playerDataMgr.PlayerBasicData.day++;
            }
            else
            {
                // Only the day and the board are reset here; coins, score and happyEvents keep
                // their values.
                GameFacade.playerDataMgr.PlayerBasicData.day = 1;
                GameFacade.developMgr.rawController.RemoveAllFoods();
            }
            StartDay();
        }
    }

    /// <summary>
    /// Shapes of the JSON data files; JsonUtility fills their public fields.
    /// </summary>
    [Serializable]
    public class HappyDay
    {
        public List<ItemDetail> itemDetails;

        [Serializable]
        public class ItemDetail
        {
            public int Day;
            public string Description;
            public int BasicSpend;
            public List<int> Stage1Events;
            public List<int> Stage2Events;
        }
    }

    [Serializable]
    public class HappyEvent
    {
        public List<ItemDetail> itemDetails;

        [Serializable]
        public class GameEvent
        {
            /// <summary>
            /// Parsed by System.Text.Json without an enum converter, so the JSON holds the enum's
            /// number.
            /// </summary>
            public GameEventType EventType;
            public int Value;
        }

        [Serializable]
        public class ItemDetail
        {
            public int ID;
            public string Description;
            public GameEvent SelectA;
            public GameEvent SelectB;
            public string SelectAButtonText;
            public string SelectBButtonText;
            public string SelectATipsText;
            public string SelectBTipsText;
            public bool SelecrtAorB;
        }
    }
}
