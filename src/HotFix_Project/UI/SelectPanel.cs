/*
 * A text with one or two choices. A button closes the panel before it runs its choice, so the
 * choice may show this panel again. Button B is hidden when its choice is null.
 */
using System;
using Panthea;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project
{
    public class SelectData
    {
        public Action a;
        public Action b;
        public string btnA;
        public string btnB;
        public string text;

        public SelectData(Action a, Action b, string btnA, string btnB, string text)
        {
            this.a = a;
            this.b = b;
            this.btnA = btnA;
            this.btnB = btnB;
            this.text = text;
        }
    }

    public class SelectPanel : BasePanel
    {
        private SelectData selectData;

        void Awake()
        {
            OnClick("ButtonA", () => Select(selectData.a));
            OnClick("ButtonB", () => Select(selectData.b));
        }

        void Select(Action action)
        {
            GameFacade.uiMgr.PopPanel(UIPanelType.Select);
            action();
        }

        public override void OnEnter(object data)
        {
            base.OnEnter(data);
            selectData = (SelectData)data;
            GetText("Text").text = selectData.text;
            GetText("ButtonA/Text").text = selectData.btnA;
            GetText("ButtonB/Text").text = selectData.btnB;
            transform.Find("ButtonB").gameObject.SetActive(selectData.b != null);
            transform.Find("Image").GetComponent<Image>().sprite = null;
        }

        public void LoadImage(string name)
        {
            transform.Find("Image").GetComponent<Image>().sprite = ResMgr.Instance.GetAssetCache<Sprite>($"UI/{name}.png");
        }
    }
}
