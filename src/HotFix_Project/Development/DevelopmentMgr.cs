/*
 * Sets up the mixing board: the RawController with its ingredient grid, taste queue and shaker
 * built into the Development panel, and the MixCtrl that turns the shaker into a drink.
 */
using System;
using UnityEngine;

namespace HotFix_Project.Development
{
    public class DevelopmentMgr
    {
        public RawController rawController;
        public MixCtrl mixCtrl;
        private readonly Transform panel;

        public DevelopmentMgr()
        {
            panel = GameFacade.uiMgr.GetPanel(UIPanelType.Development).transform;
            rawController = new RawController(this);
            rawController.OnInit();
            mixCtrl = new MixCtrl(rawController);
            rawController.GridInstance(panel.Find("Grid"));
            rawController.RawListInstance(panel.Find("TasteGrid"));
            rawController.ShakerGridInstance(panel.Find("Shaker"));
        }

        /// <summary>
        /// 拖拽中的原料挂在这里
        /// </summary>
        public RectTransform GetTopRectTrans() => (RectTransform)panel;

        /// <summary>
        /// 随机取一种该味道的原料
        /// </summary>
        public PlayerInvertoryData.Raw GetRandomRawData(TasteType tasteType)
        {
            var names = Enum.GetNames(tasteType switch
            {
                TasteType.Sour => typeof(SourType),
                TasteType.Sweet => typeof(SweetType),
                TasteType.Spicy => typeof(SpicyType),
                _ => typeof(SeasoningType)
            });
            return new PlayerInvertoryData.Raw { TasteType = tasteType, Name = names[UnityEngine.Random.Range(0, names.Length)] };
        }
    }
}
