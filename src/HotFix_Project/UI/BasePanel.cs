/*
 * A panel is a MonoBehaviour on the root of its prefab; UIMgr shows it with OnEnter and hides it
 * with OnExit.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project
{
    public class BasePanel : MonoBehaviour
    {
        public virtual void OnEnter(object data) => gameObject.SetActive(true);

        public virtual void OnExit() => gameObject.SetActive(false);

        protected Text GetText(string path) => transform.Find(path).GetComponent<Text>();

        protected void OnClick(string path, Action action) => transform.Find(path).GetComponent<Button>().onClick.AddListener(action);
    }
}
