using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Pelnerix.Framework.Helpers.Extensions
{
	/// <summary>
	/// Helpers on engine objects: colours, hierarchy, bounds, event triggers.
	/// </summary>
	public static class TypesExtensions
	{
		/// <summary>
		/// Sets the alpha of the graphic's colour, keeping its RGB.
		/// </summary>
		public static void WithAlpha(this Graphic graphic, float alpha)
		{
			Color color = graphic.color;
			color.a = alpha;
			graphic.color = color;
		}

		public static void WithAlpha(this SpriteRenderer renderer, float alpha)
		{
			Color color = renderer.color;
			color.a = alpha;
			renderer.color = color;
		}

		/// <summary>
		/// Sets the RGB of the graphic's colour from rgb, keeping the graphic's own alpha.
		/// </summary>
		public static void WithRGB(this Graphic graphic, Color rgb)
		{
			graphic.color = new Color(rgb.r, rgb.g, rgb.b, graphic.color.a);
		}

		public static T GetOrAddComponent<T>(this GameObject gameObject) where T : Component
		{
			T component = gameObject.GetComponent<T>();
			if (component == null)
			{
				component = gameObject.AddComponent<T>();
			}
			return component;
		}

		/// <summary>
		/// True when ancestor is the object's own transform or one of its parents.
		/// </summary>
		public static bool HasAncestor(this GameObject gameObject, Transform ancestor)
		{
			for (Transform t = gameObject.transform; t != null; t = t.parent)
			{
				if (t == ancestor)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Sets whether every maskable graphic of the object and its children (active or not) is
		/// clipped by masks.
		/// </summary>
		public static void SetMaskable(this GameObject gameObject, bool maskable)
		{
			foreach (MaskableGraphic graphic in gameObject.GetComponentsInChildren<MaskableGraphic>(true))
			{
				graphic.maskable = maskable;
			}
		}

		/// <summary>
		/// Destroys the GameObject of every direct child; as with Destroy, they go at the end of the
		/// frame.
		/// </summary>
		public static void DestroyAllChildren(this Transform transform)
		{
			for (int i = transform.childCount - 1; i >= 0; i--)
			{
				Object.Destroy(transform.GetChild(i).gameObject);
			}
		}

		/// <summary>
		/// The T component of each direct child that has one, in sibling order.
		/// </summary>
		public static IEnumerable<T> AllChildren<T>(this Transform transform) where T : Component
		{
			List<T> result = new List<T>(transform.childCount);
			for (int i = 0; i < transform.childCount; i++)
			{
				T component = transform.GetChild(i).GetComponent<T>();
				if (component != null)
				{
					result.Add(component);
				}
			}
			return result;
		}

		/// <summary>
		/// Puts the transform under parent at that local position and scale (its local rotation is
		/// kept).
		/// </summary>
		public static void SetParent(this Transform transform, Transform parent, Vector3 localPosition, Vector3 localScale)
		{
			transform.SetParent(parent, false);
			transform.localPosition = localPosition;
			transform.localScale = localScale;
		}

		/// <summary>
		/// Back to the parent's origin: no local offset, rotation or scaling.
		/// </summary>
		public static void Reset(this Transform transform)
		{
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.identity;
			transform.localScale = Vector3.one;
		}

		/// <summary>
		/// Bounds, in this transform's local space, of its rectangle and of the rectangles of its
		/// active children.
		/// </summary>
		public static Bounds getChildrenLocalBounds(this RectTransform rectTransform)
		{
			Vector3[] corners = new Vector3[4];
			bool empty = true;
			Bounds bounds = new Bounds(Vector3.zero, Vector3.zero);
			foreach (RectTransform child in rectTransform.GetComponentsInChildren<RectTransform>())
			{
				child.GetWorldCorners(corners);
				foreach (Vector3 corner in corners)
				{
					Vector3 local = rectTransform.InverseTransformPoint(corner);
					if (empty)
					{
						bounds = new Bounds(local, Vector3.zero);
						empty = false;
					}
					else
					{
						bounds.Encapsulate(local);
					}
				}
			}
			return bounds;
		}

		/// <summary>
		/// World bounds of the object's rectangle, with its children's when includeChildren is set.
		/// Unless includeInvisible is set, inactive children and rectangles without an enabled
		/// graphic are left out.
		/// </summary>
		public static Bounds getCanvasBounds(this GameObject gameObject, bool includeChildren, bool includeInvisible)
		{
			IEnumerable<RectTransform> rects = includeChildren
				? gameObject.GetComponentsInChildren<RectTransform>(includeInvisible)
				: new[] { gameObject.GetComponent<RectTransform>() };

			Vector3[] corners = new Vector3[4];
			bool empty = true;
			Bounds bounds = new Bounds(gameObject.transform.position, Vector3.zero);
			foreach (RectTransform rect in rects)
			{
				if (rect == null)
				{
					continue;
				}
				if (!includeInvisible)
				{
					Graphic graphic = rect.GetComponent<Graphic>();
					if (graphic == null || !graphic.enabled)
					{
						continue;
					}
				}
				rect.GetWorldCorners(corners);
				foreach (Vector3 corner in corners)
				{
					if (empty)
					{
						bounds = new Bounds(corner, Vector3.zero);
						empty = false;
					}
					else
					{
						bounds.Encapsulate(corner);
					}
				}
			}
			return bounds;
		}

		/// <summary>
		/// Size this transform's rectangle needs so that the text, keeping its margins within it,
		/// shows at its preferred size.
		/// </summary>
		public static Vector2 GetPreferredSizeForText(this Transform transform, Text text)
		{
			RectTransform container = transform as RectTransform;
			RectTransform textRect = text.rectTransform;
			Vector2 margins = container != null ? container.rect.size - textRect.rect.size : Vector2.zero;
			return new Vector2(margins.x + text.preferredWidth, margins.y + text.preferredHeight);
		}

		/// <summary>
		/// Tweens the group's alpha from one value to another.
		/// </summary>
		public static LTDescr tweenAlpha(this CanvasGroup canvasGroup, float from, float to, float time)
		{
			return LeanTween.value(canvasGroup.gameObject, from, to, time).setOnUpdate((float alpha) => canvasGroup.alpha = alpha);
		}

		/// <summary>
		/// Adds an entry calling back on that event to the object's EventTrigger (added if missing).
		/// </summary>
		public static void addEventTriggerEntry(this GameObject gameObject, EventTriggerType eventType, UnityAction<BaseEventData> callback)
		{
			EventTrigger trigger = gameObject.GetOrAddComponent<EventTrigger>();
			EventTrigger.Entry entry = new EventTrigger.Entry();
			entry.eventID = eventType;
			entry.callback.AddListener(callback);
			trigger.triggers.Add(entry);
		}

		/// <summary>
		/// Removes that callback from the object's entries for that event.
		/// </summary>
		public static void removeEventTriggerEntry(this GameObject gameObject, EventTriggerType eventType, UnityAction<BaseEventData> callback)
		{
			EventTrigger trigger = gameObject.GetComponent<EventTrigger>();
			if (trigger == null)
			{
				return;
			}
			foreach (EventTrigger.Entry entry in trigger.triggers)
			{
				if (entry.eventID == eventType)
				{
					entry.callback.RemoveListener(callback);
				}
			}
		}
	}
}
