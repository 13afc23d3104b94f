/*
 * Runs one in-game day as a small state machine over GameProcess values. InitProcess loads the
 * day's settings and shows an opening panel; confirming it leads through an optional hiring offer
 * to Prepare, and StartProcess then drives Part1, Part2 and GameOver. Part1 and Part2 each show a
 * random two-choice event and start the shared timer with that phase's stored duration. GameOver
 * charges the day's BasicSpend and either continues, ends after day 7, or ends in bankruptcy.
 * Processing advances the timer and then dispatches on the current phase.
 */
using System;
using DG.Tweening;
using UnityEngine;
using Object = UnityEngine.Object;

namespace HotFix_Project.Logic
{
    public class GameProcessEntity
    {
        private TimerTools _timerTools;
        /// <summary>
        /// The day passed here is stored, but InitProcess and StartProcess read the day from player
        /// data instead.
        /// </summary>
        public GameProcessEntity(int day)
        {
            this.day = day;
            _gameProcess = GameProcess.Prepare;
            _timerTools = new TimerTools();
            overByTime = false;
        }

        private float _revenueMarkup;
        
        private int _revenue;

        private int _allrevenue;

        /// <summary>
        /// Durations in the units TimerTools.SetTime expects; set by InitProcess and applied when
        /// Part1 and Part2 start.
        /// </summary>
        private float stateOneTime;
        private float stateTwoTime;


        public int day { get; set; }

        public TimerTools TimerTools => _timerTools;

        private GameProcess _gameProcess { get; set; }
        public GameProcess GameProcess => _gameProcess;

        /// <summary>
        /// False after construction and set to true each time Part1 or Part2 starts its timer.
        /// </summary>
        public bool overByTime { get; set; }

        public int Allrevenue {
            get { return _allrevenue; }
            set { _allrevenue = value; }
        }

        /// <summary>
        /// Settings for the current day, including stage event pools, BasicSpend, Day and
        /// Description; StartProcess dereferences it, so InitProcess must run first.
        /// </summary>
        public HappyDay.ItemDetail HappyDayData { get; set; }
        /// <summary>
        /// Resets the running total, stores both phase durations, and on day 1 seeds the player
        /// with 10000 coins and a store score of 3 before broadcasting the score.
        /// </summary>
        public void InitProcess(float stateOneTime,float stateTwoTime)
        {
            var curDay = GameFacade.playerDataMgr.PlayerBasicData.day;
            HappyDayData = GameFacade.gameProcessMgr.GetHappyDay(GameFacade.playerDataMgr.PlayerBasicData.day);
            _allrevenue = 0;
            this.stateOneTime = stateOneTime;
            this.stateTwoTime = stateTwoTime;
            
            if (GameFacade.playerDataMgr.PlayerBasicData.day == 1)
            {
                InventoryMgr.InitPlayerCoin(10000);
                InventoryMgr.InitStoreScore(3);
            }
            EventHandler.CallRefashScoreEvent(GameFacade.playerDataMgr.PlayerBasicData.StoreScore);
            // The confirm button leads to PushEventByDay and the second callback is null.
            // LoadImage is called on the top of the panel stack, so it depends on this push
            // leaving the SelectPanel on top.
            GameFacade.uiMgr.PushPanel(UIPanelType.Select, new SelectData(delegate { PushEventByDay(curDay); },null,"开业！喵~", "",$"{HappyDayData.Description} \n 【当日成本：{HappyDayData.BasicSpend}】"));
            
            (GameFacade.uiMgr.GetPanelStackPeek() as SelectPanel).LoadImage($"UI_StaffbyDay{GameFacade.playerDataMgr.PlayerBasicData.day}");
            EventHandler.CallUIRefreshEvent(UIPanelType.MainMenu);
        }

        /// <summary>
        /// Days 1 to 5 each offer one staff member, IDs 10001 to 10005. On any other day the flow
        /// goes straight to Prepare.
        /// </summary>
        public void PushEventByDay(int day)
        {
            var have = false;
            switch (day)
            {
                case 1:
                    have = true;
                    DevelopCat(10001);
                    break;
                case 2:
                    have = true;
                    DevelopCat(10002);
                    break;
                case 3:
                    have = true;
                    DevelopCat(10003);
                    break;
                case 4:
                    have = true;
                    DevelopCat(10004);
                    break;
                case 5:
                    have = true;
                    DevelopCat(10005);
                    break;
            }
            if (!have)
            {
                 StartProcess(GameProcess.Prepare);
            }
        }
        
        /// <summary>
        /// Only "A" and "B" do anything: apply that option's effect, show its tip text with the
        /// returned string in brackets, record the choice in SelecrtAorB (true for A), and store
        /// the event. Any other string does nothing.
        /// </summary>
        public void DisposeGameEventAndShowTips(HappyEvent.ItemDetail eventItem ,string str )
        {
            switch (str)
            {
                case "A":
                    var strA = GameFacade.gameProcessMgr.DisposeGameEvent(eventItem.SelectA);
                    GameFacade.uiMgr.PushPanel(UIPanelType.Tips,eventItem.SelectATipsText+"【"+strA+"】");
                    eventItem.SelecrtAorB = true;
                    GameFacade.gameProcessMgr.AddNewHappyEvent(eventItem);
                    break;
                case "B":
                    var strB = GameFacade.gameProcessMgr.DisposeGameEvent(eventItem.SelectB);  
                    GameFacade.uiMgr.PushPanel(UIPanelType.Tips,eventItem.SelectBTipsText+"【"+strB+"】");
                    eventItem.SelecrtAorB = false;
                    GameFacade.gameProcessMgr.AddNewHappyEvent(eventItem);
                    break;
            }
        }
        /// <summary>
        /// The phase is stored and broadcast before the panel for that phase is pushed, so
        /// listeners see the new phase first.
        /// </summary>
        public void StartProcess(GameProcess gameProcess)
        {
            _gameProcess = gameProcess;
            GameLogger.LogError("开始一个阶段：" + gameProcess.ToString());
            EventHandler.CallGameProcessPushEvent(gameProcess);
            switch (gameProcess)
            {
                case GameProcess.Prepare:
                    GameFacade.uiMgr.PushPanel(UIPanelType.Prepare);
                    break;
                case GameProcess.Part1:
                {
                    // Only Part1 raises this alcohol event; Part2 goes straight to its event pick.
                    EventHandler.CallCoulmeAlcoholEvent();
                    var eventItem = GameFacade.gameProcessMgr.GetRandomHappyEvent(HappyDayData.Stage1Events);
                    GameFacade.uiMgr.PushPanel(UIPanelType.Select, new SelectData(delegate { DisposeGameEventAndShowTips(eventItem,"A"); },delegate { DisposeGameEventAndShowTips(eventItem,"B"); },eventItem.SelectAButtonText,eventItem.SelectBButtonText,$"(前夜){eventItem.Description}"));
                    // The second argument is false for both night phases.
                    _timerTools.SetTime(stateOneTime,false);
                    overByTime = true;
                }
                    break;
                case GameProcess.Part2:
                {
                    var eventItem = GameFacade.gameProcessMgr.GetRandomHappyEvent(HappyDayData.Stage2Events);
                    GameFacade.uiMgr.PushPanel(UIPanelType.Select, new SelectData(delegate { DisposeGameEventAndShowTips(eventItem,"A"); },delegate { DisposeGameEventAndShowTips(eventItem,"B"); },eventItem.SelectAButtonText,eventItem.SelectBButtonText,$"(后夜){eventItem.Description}"));
                    _timerTools.SetTime(stateTwoTime,false);
                    overByTime = true;
                }
                    break;
                case GameProcess.GameOver:
                    
                    // The day's BasicSpend is deducted whenever the player can pay it. For
                    // example, with 800 coins and a BasicSpend of 500, the player is left with 300
                    // and the game continues to the next day, unless it is day 7.
                    if (InventoryMgr.CheckCoin(HappyDayData.BasicSpend))
                    {
                     // Day 7 is the final day: confirming the panel quits the application instead
                     // of restarting with ReGame(true).
                     if (HappyDayData.Day == 7)
                     {
                         InventoryMgr.CoulmeCoin(HappyDayData.BasicSpend);
                         GameFacade.uiMgr.PushPanel(UIPanelType.Select, new SelectData(delegate { Application.Quit();},null,
                             "每天都要开心喵~","",$"一周结束啦~祝你每天Happy Happy Happy！~ （游戏结束）\n 【总收益：{Allrevenue}】 \n 【总成本：{HappyDayData.BasicSpend}】"
                         ));
                     }
                     else
                     {
                         InventoryMgr.CoulmeCoin(HappyDayData.BasicSpend);
                         GameFacade.uiMgr.PushPanel(UIPanelType.Select, new SelectData(delegate { GameFacade.gameProcessMgr.ReGame(true); },null,
                             "晚安喵~","",$"充实的一天结束啦喵~ \n 【总收益：{Allrevenue}】 \n 【总成本：{HappyDayData.BasicSpend}】"
                         ));
                     }
                    }
                    else
                    {
                        // When the player cannot pay, the whole current balance is spent instead.
                        // Restart then goes through ReGame(false), the lose event is raised, and
                        // the camera switches to the OutDoor scene.
                        InventoryMgr.CoulmeCoin(GameFacade.playerDataMgr.PlayerBasicData.coin);
                        _gameProcess = GameProcess.GameOver;
                        GameFacade.uiMgr.PushPanel(UIPanelType.Select, new SelectData(delegate { GameFacade.gameProcessMgr.ReGame(false); },null,"猫生大不了重投再来","","你破产了！主人回家后把你变成了小太监"));
                        EventHandler.CallGameLoseEventEvent();
                        GameFacade.cameraMgr.ChangeScene(SceneType.OutDoor);
                    }
                    break;
            }
        }

        private void UpdateProcess()
        {
            switch (_gameProcess)
            {
                case GameProcess.Prepare:
                    break;
                case GameProcess.Part1:
                    break;
                case GameProcess.Part2:
                    break;
                case GameProcess.GameOver:
                    break;
            }
        }
        /// <summary>
        /// Each call runs the timer first and then the per-phase update.
        /// </summary>
        public void Processing()
        {
            _timerTools.Run();
            UpdateProcess();
        }

        /// <summary>
        /// Shows a hire offer with the staff image. Both buttons end by starting Prepare, whether
        /// or not the hire succeeded.
        /// </summary>
        void DevelopCat(int StaffID)
        {
            StaffDatas.ItemDetails staffData = GameFacade.staffMgr.GetStaffDataByID(StaffID);

            GameFacade.uiMgr.PushPanel(UIPanelType.Select
                , new SelectData(delegate
                      {
                          // The coin check runs when the button is pressed, not when the offer is
                          // shown, so it uses the balance at that moment.
                          if (InventoryMgr.CheckCoin(staffData.UnLockNeedCoin))
                          {
                              InventoryMgr.CoulmeCoin(staffData.UnLockNeedCoin);
                              GameFacade.staffMgr.CreateStaffByID(StaffID);
                              GameFacade.uiMgr.Tips("成功招募"+staffData.Name);
                          }
                          else
                          {
                              GameFacade.uiMgr.Tips("没钱想给我画饼没门！");
                          }
                          StartProcess(GameProcess.Prepare);
                      }
                
                   , delegate { StartProcess(GameProcess.Prepare); },"雇佣","没钱，走开！"
                   , $"喵~我是{staffData.Name} 赏脸来你们这打工，留不留爷啊？喵~ \n 【招募价格：{staffData.UnLockNeedCoin}】"));
            
            
            (GameFacade.uiMgr.GetPanelStackPeek() as SelectPanel).LoadImage($"UI_Staff{StaffID}");
        }
       
    }
}
