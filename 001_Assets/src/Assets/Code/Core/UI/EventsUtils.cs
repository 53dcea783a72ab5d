using System;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Pelnerix.OMG;
using Assets.Code.Core.Extensions;

namespace Assets.Code.Core.UI
{
    public static class EventsUtils
    {
        public static void SimulatePointerClickOn(GameObject gameObject)
        {
            var pointer = new PointerEventData(EventSystem.current);
            ExecuteEvents.Execute(gameObject, pointer, ExecuteEvents.pointerClickHandler);
        }

        public static void SimulatePointerClickOn(UIBehaviour ui)
        {
            SimulatePointerClickOn(ui.gameObject);
        }

        /// <summary>
        /// Execute action when user clicks anywhere (Left/Right button)
        /// </summary>
        /// <param name="action">Action to execute</param>
        public static void ClickAnyWhere(Action action)
        {
            ClickAnyWhereExcept(null, action);
        }

        /// <summary>
        /// Execute action when user clicks anywhere (Left/Right button) except on given GameObject
        /// </summary>
        /// <param name="transform">Parent GameObject to exclude</param>
        /// <param name="action">Action to execute</param>
        public static void ClickAnyWhereExcept(Transform transform, Action action)
        {
            if (!Input.GetMouseButtonDown(0) && !Input.GetMouseButtonDown(1))
            {
                return;
            }

            if (transform == null)
            {
                action.SafeInvoke();
                return;
            }

            if (EventSystem.current == null)
            {
                return;
            }

            // Any UI hit under the pointer that sits inside the excluded transform suppresses the
            // action.
            bool hasAncestor =
                RaycasterManager.Instance.RaycastAll().Any(r => r.gameObject.HasAncestor(transform));

            if (!hasAncestor)
            {
                action.SafeInvoke();
            }
        }
    }
}
