/*
 * An ingredient on the board and a taste in the queue, each with its GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.Development
{
    public class RawItem
    {
        public GameObject thisGO;
        public PlayerInvertoryData.Raw RawData;
        public int Level;
        public int Quality;
        public int IndexData;

        /// <summary>
        /// 显示原料的名字、等级和品质
        /// </summary>
        public void Activation()
        {
            thisGO.transform.Find("Name").GetComponent<Text>().text = $"{RawData.TasteType}:{RawData.Name}";
            thisGO.transform.Find("Level").GetComponent<Text>().text = $"等级：{Level}";
            thisGO.transform.Find("Quality").GetComponent<Text>().text = $"品质：{Quality}";
        }
    }

    public class TasteItem
    {
        public GameObject thisGO;
        public TasteType TasteType;
        public int indexData;
        public int Quality;
    }
}
