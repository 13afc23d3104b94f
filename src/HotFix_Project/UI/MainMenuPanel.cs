/*
 * Shows the day, coins and store score, kept current by the refresh and score events, and opens
 * the mixing board.
 */
namespace HotFix_Project
{
    public class MainMenuPanel : BasePanel
    {
        void Awake()
        {
            OnClick("DevelopmentButton", () => GameFacade.uiMgr.PushPanel(UIPanelType.Development));
            EventHandler.UIRefreshEvent += panelType => { if (panelType == UIPanelType.MainMenu) Refresh(); };
            EventHandler.RefashScoreEvent += score => GetText("Score").text = $"人气：{score}";
        }

        public override void OnEnter(object data)
        {
            base.OnEnter(data);
            Refresh();
        }

        void Refresh()
        {
            var basicData = GameFacade.playerDataMgr.PlayerBasicData;
            GetText("Day").text = $"第{basicData.day}天";
            GetText("Coin").text = $"金币：{basicData.coin}";
            GetText("Score").text = $"人气：{basicData.StoreScore}";
        }
    }
}
