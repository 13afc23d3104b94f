/*
 * Holds every manager. Start creates them, shows the MainMenu and begins day 1; after that the day
 * flow is updated once a frame on a coroutine.
 */
using System.Collections;
using HotFix_Project.Development;

namespace HotFix_Project
{
    public static class GameFacade
    {
        public static PlayerDataMgr playerDataMgr;
        public static GameProcessMgr gameProcessMgr;
        public static UIMgr uiMgr;
        public static StaffMgr staffMgr;
        public static CameraMgr cameraMgr;
        public static InventoryMgr inventoryMgr;
        public static DevelopmentMgr developMgr;

        public static void Start()
        {
            playerDataMgr = new PlayerDataMgr();
            inventoryMgr = new InventoryMgr();
            staffMgr = new StaffMgr();
            cameraMgr = new CameraMgr();
            uiMgr = new UIMgr();
            // DevelopmentMgr builds its grids into the Development panel, so it comes after UIMgr.
            developMgr = new DevelopmentMgr();
            gameProcessMgr = new GameProcessMgr();
            uiMgr.PushPanel(UIPanelType.MainMenu);
            gameProcessMgr.StartDay();
            MonoBehaviourInstance<IEnumeratorTool>.instance.StartCoroutine(Update());
        }

        static IEnumerator Update()
        {
            while (true)
            {
                gameProcessMgr.Update();
                yield return null;
            }
        }
    }
}
