/*
 * The game's events; each Call method raises its event.
 */
using System;
using UnityEngine;

namespace HotFix_Project
{
    /// <summary>
    /// Each Call method runs the handlers at once, in the caller's frame; with no subscriber, the
    /// ?. call does nothing.
    /// </summary>
    public static class EventHandler
    {
        public static event Action<GameObject, GameObject, Transform> OnEndDragEvent;
        /// <summary>
        /// endDragGo is the object under the pointer on release; originalParent is the parent the
        /// item had before the drag.
        /// </summary>
        public static void CallEndDragEvent(GameObject thisGo, GameObject endDragGo, Transform originalParent) => OnEndDragEvent?.Invoke(thisGo, endDragGo, originalParent);

        public static event Action<UIPanelType> UIRefreshEvent;
        public static void CallUIRefreshEvent(UIPanelType panelType) => UIRefreshEvent?.Invoke(panelType);

        public static event Action<int> RefashScoreEvent;
        /// <summary>
        /// Carries the new total score; GameProcessMgr raises it after an AddFire event.
        /// </summary>
        public static void CallRefashScoreEvent(int score) => RefashScoreEvent?.Invoke(score);

        public static event Action<GameProcess> GameProcessPushEvent;
        public static void CallGameProcessPushEvent(GameProcess gameProcess) => GameProcessPushEvent?.Invoke(gameProcess);

        public static event Action CoulmeAlcoholEvent;
        public static void CallCoulmeAlcoholEvent() => CoulmeAlcoholEvent?.Invoke();

        public static event Action GameLoseEvent;
        public static void CallGameLoseEventEvent() => GameLoseEvent?.Invoke();
    }
}
