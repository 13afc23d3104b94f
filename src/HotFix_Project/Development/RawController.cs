/*
 * Holds three grids of slots: a 24-slot ingredient grid, a 6-slot taste queue and a 3-slot shaker.
 * Each slot's GameObject is named after its list index, and drop handling parses those names back
 * into indexes. OnEndDragObj handles the end of a drag by the target's tag: an empty grid slot
 * moves the item, another ingredient is merged or swapped, and the shaker receives the item in its
 * first free slot. Taking a taste from the queue spends one CockTailRawCount, places a level-0
 * ingredient of that taste, shifts the queue forward, refills it, and merges neighbouring equal
 * tastes. OnInit must run before the grids are built because it loads the prefabs they
 * instantiate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Panthea;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace HotFix_Project.Development
{
    public class RawController
    {
        /// <summary>
        /// Shared between OnEndDragObj and the swap and merge helpers: the dragged item and the
        /// item it was dropped on.
        /// </summary>
        public RawItem gridRaw;
        public RawItem endDragRaw;
        
        protected Transform girdParent;
        
        protected Transform tasteGridParent;

        protected Transform shakerGridParent;

        protected PlayerInvertoryData PlayerInvertoryData;
        protected PlayerInvertoryData.Raw goods;

        private GameObject rawItem;
        private GameObject grid;
        private GameObject tasteItem;
        protected DevelopmentMgr developmentMgr;
        /// <summary>
        /// Items merge only while their Level is below this, so level 4 is the highest a merge can
        /// produce.
        /// </summary>
        protected int maxDevelopLevel = 4;
        protected List<GridItem> gridItemList = new List<GridItem>();

        protected List<TasteGridItem> tasteGridList = new List<TasteGridItem>();
        
        protected List<GridItem> shakerGridList = new List<GridItem>();

        public RawController(DevelopmentMgr dMgr)
        {
            developmentMgr = dMgr;
        }

        /// <summary>
        /// Subscribes to drag-end events; OnDestory removes the same handler.
        /// </summary>
        public void OnInit()
        {
            PlayerInvertoryData = GameFacade.playerDataMgr.PlayerInvertoryData;
            EventHandler.OnEndDragEvent += OnEndDragObj;
            
            rawItem = ResMgr.Instance.GetAssetCache<GameObject>("GUI/RawItem.prefab");
            tasteItem = ResMgr.Instance.GetAssetCache<GameObject>("GUI/TasteItem.prefab");
            grid = ResMgr.Instance.GetAssetCache<GameObject>("GUI/Grid.prefab");
        }

        public void OnDestory()
        {
            EventHandler.OnEndDragEvent -= OnEndDragObj;
            
        }

        
        /// <summary>
        /// The source slot is always looked up in the ingredient grid, by parsing originalParent's
        /// name as an index.
        /// </summary>
        private void OnEndDragObj(GameObject thisGo,GameObject endDragGo,Transform originalParent)
        {
            int index = 0;
            int indexNext = 0;
         switch (endDragGo.tag)
         {
             case "Grid":
                 GameLogger.Log("当前检测到物品为格子" +"originalParent.name:"+originalParent.name);
                 // A name that is not an integer makes int.Parse throw a FormatException.
                 index = int.Parse(originalParent.name);
                 indexNext = int.Parse(endDragGo.transform.name);
                 gridRaw = GetGridByPos(index).RawItem;
                 RemoveItemToGrid(gridRaw);
                 // Removing before adding matters, because AddFoodToGrid throws when the target
                 // slot is still occupied.
                 AddFoodToGrid(gridRaw, GetGridByPos(indexNext));
                 break;
             case "Raw":
                {
                    GameLogger.Log("当前检测到物品为Raw");
                    // An ingredient already in the shaker counts as a drop on the shaker.
                    if (endDragGo.transform.parent.parent == shakerGridParent) goto case "Shaker";
                    index = int.Parse(originalParent.name);
                    // An ingredient's parent is its slot, so the target index comes from the
                    // parent's name.
                    indexNext = int.Parse(endDragGo.transform.parent.name);
                    gridRaw = GetGridByPos(index).RawItem;
                    endDragRaw = GetGridByPos(indexNext).RawItem;
                    // A merge needs the same TasteType, Level and Quality, with Level below 4. For
                    // example, two level-2, quality-1 items of one taste become a single level-3
                    // item; level-4 items are swapped instead.
                    if (gridRaw.RawData.TasteType == endDragRaw.RawData.TasteType && gridRaw.Level == endDragRaw.Level
                       && gridRaw.Quality == endDragRaw.Quality && gridRaw.Level < maxDevelopLevel)
                    {
                        OnSynthesizeNextGradeIngredients();
                    }
                    else
                    {
                        OnExchangeClick();
                    }
                    break;
                }
             case "Shaker":
             {
                 GameLogger.Log("当前检测到物品为Shaker");
                 index = int.Parse(originalParent.name);
                 gridRaw = GetGridByPos(index).RawItem;
                 // Three shaker slots means at most three ingredients per drink; when all are full
                 // the item snaps back.
                 GridItem shakerGridFree = GetshakeNullGrid();
                 if(shakerGridFree == null)
                 {
                     // Snaps the dragged object back onto its original slot.
                     ChangeParent(thisGo.transform,originalParent);
                     GameFacade.uiMgr.Tips("最多使用3种原料调酒");
                     break;
                 }
                 OnShaker(shakerGridFree);
                 break;
             }
             default:
                 // Drops on any other tag, including "Taste" slots, send the item back.
                 ChangeParent(thisGo.transform,originalParent);
                 break;
         }
        }
        
         /// <summary>
         /// AddFoodToGrid changes the item's IndexData to its shaker slot index, so from then on
         /// RemoveItemToShakerGrid is the matching removal call.
         /// </summary>
         void OnShaker(GridItem shakerGrid)
        {
            // 移除格子原有的物品
            RemoveItemToGrid(gridRaw);

            // 设置原料进入空白区域
            AddFoodToGrid(gridRaw, shakerGrid);

            // Disabling Drag stops the item from being dragged out of the shaker.
            gridRaw.thisGO.GetComponent<Drag>().enabled = false;
        }
        
        /// <summary>
        /// 获取所有空心区域
        /// </summary>
        /// <returns></returns>
        public List<GridItem> GetShakerList()
        {
           
            return shakerGridList;
        }
        
        /// <summary>
        /// 初始化调酒区格子
        /// </summary>
        public void ShakerGridInstance(Transform girdParent, int count = 3)
        {
            // Slot names are index strings, the same scheme as the ingredient grid.
            shakerGridParent = girdParent;
            for (var i = 0; i < count; i++)
            {
                var grid = GameObject.Instantiate(this.grid, girdParent);
                // The "Shaker" tag sends ingredients dropped on an empty slot to the shaker case.
                grid.tag = "Shaker";
                grid.name = i.ToString();
                shakerGridList.Add(new GridItem()
                {
                    index = i,
                    RawItem = null,
                    thisGO = grid
                });
            }
        }
        
        /// <summary>
        /// 获取空余的shake grid
        /// </summary>
        /// <returns></returns>
        public GridItem GetshakeNullGrid()
        {
            // Returns the lowest-index free slot, or null when all three are taken.
            foreach (var grid in shakerGridList)
            {
                if (grid.RawItem == null)
                {
                    return grid;
                }
            }
            return null;
        }

        /// <summary>
        /// 移除指定grid的物体
        /// </summary>
        /// <param name="rawItem"></param>
        /// <exception cref="Exception"></exception>
        public void RemoveItemToShakerGrid(RawItem rawItem)
        {
            // The check makes sure the slot really holds this item before it is cleared; otherwise
            // an exception is thrown.
            var grid = shakerGridList[rawItem.IndexData];
            if (grid.RawItem != rawItem)
                throw new Exception("UIManager.RemoveItemToGrid出现未知错误");
            shakerGridList[rawItem.IndexData].RemoveFoodItem();
        }
        
        /// <summary>
        /// 删除所有格子上的原料
        /// </summary>
        public void ClearnGrid()
        {
            // Clears only the slot records; the item GameObjects are left in place.
            foreach (var grid in gridItemList) grid.RemoveFoodItem();
        }
        
        /// <summary>
        /// 交换原料
        /// </summary>
        void OnExchangeClick()
        {
            // Dropping an item on itself does nothing.
            if (gridRaw.IndexData == endDragRaw.IndexData) return;
            
            // Both indexes are captured before removal, and both items are removed before either
            // is added, because AddFoodToGrid rejects occupied slots. For example, items at 3 and
            // 7 end up at 7 and 3.
            var i = gridRaw.IndexData;

            var j = endDragRaw.IndexData;

            // 移除格子原有的物品
            RemoveItemToGrid(gridRaw);

            // 移除另一格子原有的物品
            RemoveItemToGrid(endDragRaw);

            // 设置原料进入另一格子
            AddFoodToGrid(gridRaw, gridItemList[j]);

            // 设置原料进入另一格子
            AddFoodToGrid(endDragRaw, gridItemList[i]);
        }
        
        
        
        /// <summary>
        /// 合成下一阶食材
        /// </summary>
        void OnSynthesizeNextGradeIngredients()
        {
            GameLogger.Log("OnSynthesizeNextGradeIngredients");
            if (endDragRaw.IndexData == gridRaw.IndexData) return;

            TwoSynthesize(gridRaw, endDragRaw);
        }

        /// <summary>
        /// Type, new level and quality are read before the sources are removed and destroyed. The
        /// result is placed in the slot that was dropped on.
        /// </summary>
        private void TwoSynthesize(RawItem gridRaw, RawItem endDragRaw)
        {
            var endDragIndex = endDragRaw.IndexData;
            var endGrid = gridItemList[endDragIndex];

            TasteType type = gridRaw.RawData.TasteType;

            var level = gridRaw.Level + 1;

            var quality = gridRaw.Quality ;

            RemoveItemToGrid(gridRaw);
            RemoveItemToGrid(endDragRaw);
            // Both source objects are destroyed through a DestoryLocal component added at this
            // point.
            gridRaw.thisGO.AddComponent<DestoryLocal>().DoDestory();
            endDragRaw.thisGO.AddComponent<DestoryLocal>().DoDestory();
            var newRaw = CreateRawItem(type, level, quality, endGrid);
            newRaw.Activation();
            AddFoodToGrid(newRaw, endGrid);
            // A new item's Drag needs the top RectTransform, as in GenerateRawFucntion.
            newRaw.thisGO.GetComponent<Drag>().OnInit(GameFacade.developMgr.GetTopRectTrans());
        }

        private GridItem FindGridByObj(GameObject obj)
        {
            // Linear search by GameObject; returns null when no ingredient slot holds obj.
            foreach (var grid in gridItemList)
            {
                if (grid.thisGO == obj)
                {
                    return grid;
                }
            }

            return null;
        }
        /// <summary>
        /// 初始化原料制作区格子
        /// </summary>
        /// <param name="count"></param>
       public void GridInstance(Transform girdParent, int count = 24)
        {
            this.girdParent = girdParent;
            for (var i = 0; i < count; i++)
            {
                var grid = Object.Instantiate(this.grid, girdParent);
                // OnEndDragObj relies on this name to map a drop target back to gridItemList.
                grid.name = i.ToString();
                gridItemList.Add(new GridItem()
                {
                    index = i,
                    RawItem = null,
                    thisGO = grid
                });
            }
        }

        /// <summary>
        /// 初始化味道输出区格子
        /// </summary>
        /// <param name="tasteParent"></param>
        /// <param name="count"></param>
        public void RawListInstance(Transform tasteParent,int count = 6)
        {
            tasteGridParent = tasteParent;
            for (var i = 0; i < count; i++)
            {
                var grid = Object.Instantiate(this.grid, tasteParent);
                // The "Taste" tag sends ingredients dropped here to the default snap-back case.
                grid.tag = "Taste";
                grid.name = i.ToString();
                tasteGridList.Add(new TasteGridItem()
                {
                    index = i,
                    tasteItem = null,
                    thisGO = grid
                });
            }
            // Each call fills one empty slot and returns true only after finding none, so with 6
            // slots the loop runs 7 times.
            while (!PushTasteGrid()){}
        }
        /// <summary>
        /// 获取所有原料格子
        /// </summary>
        /// <returns></returns>
        public List<GridItem> GetAllGrid()
        {
           
            return gridItemList;
        }

        /// <summary>
        /// 获取为空的原料格子
        /// </summary>
        /// <returns></returns>
        public GridItem GetNullGrid()
        {
            foreach (var grid in gridItemList)
            {
                if (grid.RawItem == null)
                {
                    return grid;
                }
            }
            return null;
        }
        
        /// <summary>
        /// 根据indexData获取指定的Grid
        /// </summary>
        /// <param name="pos"></param>
        public GridItem GetGridByPos(int pos)
        {
            // Direct list index; a position outside 0 to 23 throws ArgumentOutOfRangeException.
            return gridItemList[pos];
        }
        
        /// <summary>
        /// 把原料添加到指定格子上
        /// </summary>
        /// <param name="gridData"></param>
        /// <exception cref="Exception"></exception>
        private void AddFoodToGrid(RawItem rawItem,GridItem gridItem)
        {
            // Precondition: the target slot is empty. The item's IndexData is then rewritten so
            // later removals find this slot.
            if (gridItem.RawItem != null)
                throw new Exception("AddFoodByGrid出现未知错误");
            rawItem.IndexData = gridItem.index;
            gridItem.SetFoodItem(rawItem);
        }

        /// <summary>
        /// 从格子上移除原料
        /// </summary>
        /// <param name="rawItem"></param>
        /// <exception cref="Exception"></exception>
        public void RemoveItemToGrid(RawItem rawItem)
        {
            // The item's IndexData must point to the slot that holds it; otherwise this throws.
            var grid = gridItemList[rawItem.IndexData];
            if (grid.RawItem != rawItem)
                throw new Exception("UIManager.RemoveItemToGrid出现未知错误");
            gridItemList[rawItem.IndexData].RemoveFoodItem();
        }
        
        /// <summary>
        /// 获取空余的味道输出区域格子
        /// </summary>
        /// <returns></returns>
        public TasteGridItem GetNullTasteGrid()
        {
            foreach (var grid in tasteGridList)
            {
                if (grid.tasteItem == null)
                {
                    return grid;
                }
            }
            return null;
        }
        
        /// <summary>
        /// 填补味道输出区域格子
        /// </summary>
        /// <returns> true是已经填满 false是还需填写</returns>
        bool PushTasteGrid()
        {
            
            // Fills only the first empty slot with a random taste at quality 0.
            var emptyTasteGrid = GetNullTasteGrid();
            
            if (emptyTasteGrid != null)
            {
                var item = Object.Instantiate(tasteItem, emptyTasteGrid.thisGO.transform);
                item.transform.localPosition = Vector3.zero;
                
                TasteItem rawTasteIcon = new TasteItem()
                {
                   thisGO = item,
                   TasteType = GetRandomRawType(),
                   indexData = emptyTasteGrid.index,
                   Quality = 0
                };
                    
                emptyTasteGrid.SetTasteItem(rawTasteIcon);
                item.transform.Find("Tips").GetComponent<Text>().text = $"品质：{rawTasteIcon.Quality}";
                
            }

            // The return reflects the state before filling: true means nothing was empty, false
            // means one slot was just filled.
            return emptyTasteGrid == null;
        }

        
        public void GetOneTasteAndPushTasteGrid(TasteItem tasteItem)
        {
            // Guards against starting a second coroutine while one is still moving and merging the
            // queue.
            if (onPushing)
            {
                GameFacade.uiMgr.Tips("加载味道序列中");
            }
            else
                MonoBehaviourInstance<IEnumeratorTool>.instance.StartCoroutine(PushTasteGrid(tasteItem));
        }

        public void TasteItemBackToFront(TasteGridItem tasteGridItem)
        {
           
            // For an empty slot that is not last, takes over the item from the next slot, moving
            // it and fixing its indexData. It expects that next slot to hold an item. Calling it
            // on every slot in index order moves a single gap to the end, for example a gap at 2
            // moves to 5.
            if (tasteGridItem.tasteItem == null)
            {
                 if (tasteGridItem.index+1<tasteGridList.Count)
                    {
                        var nextTasteGrid = tasteGridList[tasteGridItem.index + 1];
                        tasteGridItem.tasteItem = nextTasteGrid.tasteItem;
                        nextTasteGrid.tasteItem.thisGO.transform.SetParent(tasteGridItem.thisGO.transform);
                        nextTasteGrid.tasteItem.thisGO.transform.position = tasteGridItem.thisGO.transform.position;
                        tasteGridItem.tasteItem.indexData = tasteGridItem.index;
                        nextTasteGrid.RemoveTasteItem();
                    
                    }
                
            }
        }
        /// <summary>
        /// 填补味道输出区域格子,根据原料品质进行消除
        /// </summary>
        /// <returns></returns>
        #region 展示原料

        private bool onPushing = false;
        IEnumerator PushTasteGrid(TasteItem tasteItem)
        {
            // Set for the whole coroutine and cleared at the end, including when there is no
            // stock.
            onPushing = true;
            // Each taste taken spends one CockTailRawCount; a full ingredient grid refuses the
            // taste before any is spent.
            if (GameFacade.playerDataMgr.PlayerInvertoryData.CockTailRawCount>0 && GetNullGrid() == null)
            {
                GameFacade.uiMgr.Tips(I18N.GetStr("tips_GridFull"));
            }
            else if (GameFacade.playerDataMgr.PlayerInvertoryData.CockTailRawCount>0)
            {
                GameFacade.playerDataMgr.PlayerInvertoryData.CockTailRawCount  -= 1;
                // 第一次打印
                GenerateRawFucntion(tasteItem,0);
                // 消除目标原料
                tasteItem.thisGO.AddComponent<DestoryLocal>().DoDestory();
                // The chosen taste item is destroyed and its slot cleared, then the later items
                // shift forward and the queue is refilled.
                tasteGridList[tasteItem.indexData].RemoveTasteItem();
            
                // 后面原料前移
                foreach (var Tgrid in tasteGridList)
                {
                    // Closes the gap left by the removed taste, one slot at a time.
                    TasteItemBackToFront(Tgrid);
                }
            
                var beCover = false;
                while (!beCover)
                {
                
                    // Fills the empty last slot left after shifting.
                    PushTasteGrid();
                
                    var hasLevelUp = false;
                
                    foreach (var tasteGrid in tasteGridList)
                    {
                        if (tasteGrid.index+1 < tasteGridList.Count)
                        {
                            // A merge needs two neighbours with the same TasteType and the same
                            // Quality below 3, so quality 3 is the highest. For example, qualities
                            // [1,1] of one taste become 2, and the right neighbour is removed.
                            if (tasteGrid.tasteItem.Quality < 3 &&
                                tasteGrid.tasteItem.Quality == tasteGridList[tasteGrid.index + 1].tasteItem.Quality
                                && tasteGrid.tasteItem.TasteType == tasteGridList[tasteGrid.index + 1].tasteItem.TasteType)
                            {
                                hasLevelUp = true;
                                // The left item keeps its position and gains one quality; the
                                // right one slides onto it.
                                tasteGridList[tasteGrid.index].tasteItem.Quality++;
                                GameLogger.Log(tasteItem.indexData + "品质提升：" + tasteGridList[tasteItem.indexData].tasteItem.Quality);
                                // 需要消除的原料移动进行动画
                                tasteGridList[tasteGrid.index+1].tasteItem.thisGO.transform.DOMove(tasteGridList[tasteGrid.index].tasteItem.thisGO.transform.position,0.2f);

                                // Waits slightly longer than the 0.2-second tween so the slide
                                // finishes before the object is destroyed.
                                yield return new WaitForSeconds(0.21f);
                                // 消除物品
   
                                tasteGridList[tasteGrid.index+1].tasteItem.thisGO.AddComponent<DestoryLocal>().DoDestory();
                                tasteGridList[tasteGrid.index + 1].RemoveTasteItem();
                                // 修改炼成
                                tasteGridList[tasteGrid.index].tasteItem.thisGO.transform.Find("Tips").GetComponent<Text>().text = $"品质：{tasteGridList[tasteGrid.index].tasteItem.Quality}";
      
                                
                                // Fills the just-cleared right slot in place with a new quality-0
                                // random taste. Then only the first merge in a pass is done, and
                                // the scan starts again.
                                PushTasteGrid();
                                break;
                            }
                        }
                        else
                        {
                            // The last slot has no right neighbour, so the scan ends there.
                            break;
                        }
                    }
                    // Passes repeat until one finds no pair, which lets chained merges occur.
                    beCover = !hasLevelUp;
                    yield return new WaitForSeconds(0.02f);
                }
            }
            else
            {
                GameFacade.uiMgr.Tips("材料不足！");
            }
            onPushing = false;
        }

          /// <summary>
        /// 获取随机原料类型
        /// </summary>
        TasteType GetRandomRawType()
        {
            var tasteTypes = Enum.GetValues(typeof(TasteType));
            // The int Random.Range excludes its upper bound, so this picks positions 1 to Length-1
            // and never position 0. For example, with 5 values only positions 1 to 4 can be
            // picked.
            return (TasteType)tasteTypes.GetValue(UnityEngine.Random.Range(1, tasteTypes.Length));
        }

        #endregion

     
        public void GenerateRawFucntion(TasteItem ti, int level)
        {
           
            // When no ingredient slot is free, only a localized tip is shown and nothing is
            // created.
            var nullGrid = GetNullGrid();
            if (nullGrid == null)
            {
                GameFacade.uiMgr.Tips(I18N.GetStr("tips_GridFull"));
                return;
            }
            // 创造物品在指定格子
            var item = CreateRawItem(ti.TasteType, level, ti.Quality,nullGrid);
            
            // 添加到grid
            AddFoodToGrid(item, nullGrid);
            // Drag is set up and the Development panel is refreshed after the item is registered
            // on its slot.
            item.thisGO.GetComponent<Drag>().OnInit(GameFacade.developMgr.GetTopRectTrans());
            EventHandler.CallUIRefreshEvent(UIPanelType.Development);
        }

        /// <summary>
        /// 把仓库中的一个食物放在制作区域内（用于将同品种的更高品质食物互换
        /// </summary>
        public void UIGenerationFood(int indexData, int id, Transform storageItemsRect)
        {
           
        }
        
        /// <summary>
        /// 创造原料到grid上
        /// </summary>
        /// <param name="type"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public RawItem CreateRawItem(TasteType type,int level, int quality, GridItem grid)
        {
            // 同时生成一个新的物品到格子上
            var item = Object.Instantiate(rawItem, grid.thisGO.transform);
            item.transform.localPosition = Vector3.zero;
            item.AddComponent<Drag>();
            // 根据传入参数生成相应品质、等级、种类Raw
            var itemData = new RawItem()
            {
                 thisGO = item,
                 RawData = GameFacade.developMgr.GetRandomRawData(type),
                 Level = level,
                 Quality = quality,
                 IndexData = grid.index
            };
            // The item only gets its IndexData here and is not registered on the slot; callers
            // must still call AddFoodToGrid.
            itemData.Activation();

            return itemData;
        }

        /// <summary>
        /// 清楚所有食物
        /// </summary>
        public void RemoveAllFoods()
        {
            // Expects each placed item, the first child of a slot, to already carry a DestoryLocal
            // component.
            for (var i = 0; i < girdParent.childCount; i++)
            {
                if (girdParent.GetChild(i).childCount != 0)
                {
                    girdParent.GetChild(i).GetChild(0).GetComponent<DestoryLocal>().DoDestory();
                }
            }

            // The slot records are cleared after the objects, so the grid reports every slot as
            // empty again.
            foreach (var grid in gridItemList)
            {
                grid.RemoveFoodItem();
            }
        }
                
        internal static void ChangeParent(Transform trans,Transform parent)
        {
            // Reparents and snaps the world position to the parent's position, which centers the
            // item on its slot.
            trans.SetParent(parent);
            trans.position = parent.position;
        }
        internal static void ChangeParent1(Transform trans,Transform parent)
        {
            // Same steps as ChangeParent.
            trans.SetParent(parent);
            trans.position = parent.position;
        }
    }
}
