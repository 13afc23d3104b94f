/*
 * The staff that can be hired (data file) and the staff hired so far.
 */
using System;
using System.Collections.Generic;
using Panthea;
using UnityEngine;

namespace HotFix_Project
{
    public class StaffMgr
    {
        private readonly StaffDatas staffDatas;

        // 已雇佣的员工
        public readonly List<StaffDatas.ItemDetails> staffList = new List<StaffDatas.ItemDetails>();

        public StaffMgr()
        {
            staffDatas = JsonUtility.FromJson<StaffDatas>(ResMgr.Instance.GetAssetCache<TextAsset>("Data/StaffDatas.json").text);
        }

        /// <summary>
        /// Returns null for an unknown ID.
        /// </summary>
        public StaffDatas.ItemDetails GetStaffDataByID(int id) => staffDatas.itemDetails.Find(s => s.ID == id);

        /// <summary>
        /// Adds whatever the lookup returns, null included, and the same ID may be added more than
        /// once.
        /// </summary>
        public void CreateStaffByID(int id) => staffList.Add(GetStaffDataByID(id));
    }

    [Serializable]
    public class StaffDatas
    {
        public List<ItemDetails> itemDetails;

        [Serializable]
        public class ItemDetails
        {
            public int ID;
            public string Name;
            public int UnLockNeedCoin;
        }
    }
}
