/*
 * The mixing board: DevelopmentMgr builds its ingredient grid, taste queue and shaker. The panel
 * shows the ingredient stock and mixes the three ingredients in the shaker into a drink.
 */
namespace HotFix_Project
{
    public class DevelopmentPanel : BasePanel
    {
        void Awake()
        {
            OnClick("MixButton", Mix);
            OnClick("CloseButton", () => GameFacade.uiMgr.PopPanel(UIPanelType.Development));
            EventHandler.UIRefreshEvent += panelType => { if (panelType == UIPanelType.Development) Refresh(); };
        }

        public override void OnEnter(object data)
        {
            base.OnEnter(data);
            Refresh();
        }

        void Refresh() => GetText("RawCount").text = $"原料库存：{GameFacade.playerDataMgr.PlayerInvertoryData.CockTailRawCount}";

        void Mix()
        {
            var mixCtrl = GameFacade.developMgr.mixCtrl;
            if (!mixCtrl.JudgeDevelopmentMetEnough())
            {
                GameFacade.uiMgr.Tips("调酒器里要放满3种原料才能调酒");
                return;
            }
            var wine = mixCtrl.DevelopmentWine();
            GameFacade.uiMgr.Tips($"调出了{wine.Name}！ 等级：{wine.DynamicProp.Level} 稀有度：{(RarityType)wine.DynamicProp.Rarity}");
        }
    }
}
