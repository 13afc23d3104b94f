/*
 * Before the night: opens the bar, which starts Part1, or goes to the mixing board.
 */
namespace HotFix_Project
{
    public class PreparePanel : BasePanel
    {
        void Awake()
        {
            OnClick("OpenButton", () =>
            {
                GameFacade.uiMgr.PopPanel(UIPanelType.Prepare);
                GameFacade.gameProcessMgr.gameProcessEntity.StartProcess(GameProcess.Part1);
            });
            OnClick("DevelopmentButton", () => GameFacade.uiMgr.PushPanel(UIPanelType.Development));
        }
    }
}
