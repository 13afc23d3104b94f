/*
 * Shows a tip until its close button is pressed.
 */
namespace HotFix_Project
{
    public class TipsPanel : BasePanel
    {
        void Awake() => OnClick("CloseButton", () => GameFacade.uiMgr.PopPanel(UIPanelType.Tips));

        public override void OnEnter(object data)
        {
            base.OnEnter(data);
            GetText("Text").text = (string)data;
        }
    }
}
