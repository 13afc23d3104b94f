/*
 * Turns the three shaker ingredients into a drink. JudgeDevelopmentMetEnough reports whether every
 * shaker slot holds an ingredient, and DevelopmentWine expects that to be true, because it reads
 * each slot's item. DevelopmentWine averages the ingredients' Level and Quality with integer
 * division, destroys and clears the shaker items, picks an alcohol entry by a random ID, and
 * writes the averages onto it.
 */
using System;
using System.Collections.Generic;
using Panthea;
using UnityEngine;

namespace HotFix_Project.Development
{
    /// <summary>
    /// Collects the shaker's tastes together with the averaged quality and level.
    /// </summary>
    internal class AlcoholMatch
    {
        // 相同口感
        public List<TasteType> TasteTypes { get; set; }
        // 酒品质
        public int Quality { get; set; }
        
        // 酒等级
        public int Level { get; set; }
    }
    public class MixCtrl
    {
        private RawController _rawController;

        private GameObject WineEntity;
        public MixCtrl(RawController rawController)
        {
            _rawController = rawController;
            WineEntity = ResMgr.Instance.GetAssetCache<GameObject>("Invertory/WineItem.prefab");
        }

        /// <summary>
        /// Returns true only when no shaker slot is empty; an empty shaker list also returns true.
        /// </summary>
        public virtual bool JudgeDevelopmentMetEnough()
        {
            foreach (var grid in _rawController.GetShakerList())
            {
                if (grid.RawItem==null)
                    return false;
            }
            return true;
        }

        public virtual AlcoholData.ItemDetail DevelopmentWine()
        {
            AlcoholMatch alcoholMatch = new AlcoholMatch();
            alcoholMatch.TasteTypes = new List<TasteType>();
            var Level = 0;
            var Quality = 0;
            var shakerList = _rawController.GetShakerList();
            
            foreach (var grid in shakerList)
            {
                
               alcoholMatch.TasteTypes.Add(grid.RawItem.RawData.TasteType);
                Level += grid.RawItem.Level;
                Quality += grid.RawItem.Quality;
            }

            // Integer averages round down. For example, levels 1, 2 and 4 sum to 7, and 7 / 3
            // gives level 2.
            alcoholMatch.Quality = Quality /shakerList.Count;
            alcoholMatch.Level = Level / shakerList.Count;
            
            foreach (var grid in shakerList)
            {
                grid.RawItem.thisGO.AddComponent<DestoryLocal>().DoDestory();
                grid.RemoveFoodItem();
            }

            // Range with int bounds excludes 10020, so the ID falls in 10000 to 10019.
            var alcholID = UnityEngine.Random.Range(10000, 10020);

            var item = GameFacade.inventoryMgr.AlcoholData.itemDetails.Find(a => a.ID == alcholID);
           
            // Level and Rarity on the found entry are overwritten with the shaker averages before
            // it is returned.
            item.DynamicProp.Level = alcoholMatch.Level;
            item.DynamicProp.Rarity = alcoholMatch.Quality;

            return item;
        }

      
    }
    
}
