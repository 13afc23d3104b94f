/*
 * Builds each panel once from its prefab under the Canvas and keeps the shown panels on a stack:
 * every panel on it is shown, the last pushed on top. Pushing a panel that is already shown moves
 * it to the top with the new data.
 */
using System.Collections.Generic;
using Panthea;
using UnityEngine;

namespace HotFix_Project
{
    public class UIMgr
    {
        private readonly Transform canvas = new GameObject("Canvas").transform;
        private readonly Dictionary<UIPanelType, BasePanel> panelDict = new Dictionary<UIPanelType, BasePanel>();
        private readonly List<BasePanel> panelStack = new List<BasePanel>();

        public BasePanel GetPanel(UIPanelType panelType)
        {
            if (!panelDict.TryGetValue(panelType, out var panel))
            {
                var go = Object.Instantiate(ResMgr.Instance.GetAssetCache<GameObject>($"UI/{panelType}Panel.prefab"), canvas);
                go.name = panelType.ToString();
                go.SetActive(false);
                panel = panelDict[panelType] = go.GetComponent<BasePanel>();
            }
            return panel;
        }

        public void PushPanel(UIPanelType panelType, object data = null)
        {
            var panel = GetPanel(panelType);
            panelStack.Remove(panel);
            panelStack.Add(panel);
            panel.transform.SetAsLastSibling();
            panel.OnEnter(data);
        }

        public void PopPanel(UIPanelType panelType)
        {
            var panel = GetPanel(panelType);
            panelStack.Remove(panel);
            panel.OnExit();
        }

        public BasePanel GetPanelStackPeek() => panelStack.Count > 0 ? panelStack[panelStack.Count - 1] : null;

        public void Tips(string text) => PushPanel(UIPanelType.Tips, text);
    }
}
