/*
 * Links each game event to the item of the event that triggered it, so a chain can be climbed from
 * any recorded event toward its root and searched by type or predicate.
 */
using System.Collections.Generic;
using Pelnerix.OMG.Core;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Assets.Code.Game.Events
{
	public class HierarchyItem
	{
		public readonly GameEvent gameEvent;
		public readonly HierarchyItem parent;

		public HierarchyItem(GameEvent gameEvt, HierarchyItem parentItem)
		{
			gameEvent = gameEvt;
			parent = parentItem;
		}
	}

	public class GameEventHierarchy : Dictionary<GameEvent, HierarchyItem> {
		public T GetRootEvent<T>() where T: GameEvent
		{
			// Gives the first key of type T met while enumerating, whether or not it has a parent;
			// null when there is none.
			foreach (var evt in Keys) {
				if (evt is T) {
					return (T)evt;
				}
			}
			
			return default(T);
		}

		public T GetParentEvent<T>(GameEvent evt) where T: GameEvent
		{
			return (T)GetParentEvent(evt, e => e is T);
		}

		/// <summary>
		/// The walk starts at evt's own item, so evt itself is tested before its ancestors; an
		/// unrecorded event or an unmatched chain gives null.
		/// </summary>
		public GameEvent GetParentEvent(GameEvent evt, System.Predicate<GameEvent> predicate)
		{
			HierarchyItem parentItem;
			if (TryGetValue(evt, out parentItem))
			{
				do
				{
					GameEvent parentEvent = parentItem.gameEvent;
					if (predicate(parentEvent))
					{
						return parentEvent;
					}
					
					parentItem = parentItem.parent;
				} while (parentItem != null);
			}
			return null;
		}
	}
}
