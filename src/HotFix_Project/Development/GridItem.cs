/*
 * Slots of the mixing board: a GridItem holds an ingredient (grid and shaker), a TasteGridItem a
 * taste of the queue. The slot's GameObject is named after its index.
 */
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.Development
{
    public class GridItem
    {
        public int index;
        public RawItem RawItem;
        public GameObject thisGO;

        public void SetFoodItem(RawItem rawItem)
        {
            RawItem = rawItem;
            RawController.ChangeParent(rawItem.thisGO.transform, thisGO.transform);
        }

        public void RemoveFoodItem() => RawItem = null;
    }

    public class TasteGridItem
    {
        public int index;
        public TasteItem tasteItem;
        public GameObject thisGO;

        /// <summary>
        /// Names the item after its taste; clicking it takes that taste.
        /// </summary>
        public void SetTasteItem(TasteItem item)
        {
            tasteItem = item;
            item.thisGO.name = item.TasteType.ToString();
            item.thisGO.GetComponent<Button>().onClick.AddListener(() => GameFacade.developMgr.rawController.GetOneTasteAndPushTasteGrid(item));
        }

        public void RemoveTasteItem() => tasteItem = null;
    }
}
