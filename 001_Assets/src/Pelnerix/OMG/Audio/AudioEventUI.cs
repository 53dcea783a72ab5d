/*
 * Plays one configured UI sound in response to the event-system callback chosen in m_type. Every
 * handler passes its own trigger type to Execute, which plays only on a match. The static
 * PlayUISound is also the entry point AudioEventUISelectable uses, and it always plays a one-shot
 * at the given transform.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Pelnerix.OMG.Audio
{
	/// <summary>
	/// Audio event UI that implements <see cref="IEventSystemHandler"/> interfaces to react according to selected <see cref="EventTriggerType"/>.
	/// </summary>
	public class AudioEventUI : MonoBehaviour,
		IPointerClickHandler,
		IPointerEnterHandler,
		IPointerExitHandler,
		ICancelHandler,
		IDragHandler,
		IPointerDownHandler,
		IPointerUpHandler,
		IEndDragHandler,
		IScrollHandler,
		IBeginDragHandler,
		IInitializePotentialDragHandler,
		IUpdateSelectedHandler,
		ISelectHandler,
		IDeselectHandler,
		IMoveHandler,
		ISubmitHandler
	{
		[SerializeField]
		protected FMODAsset m_asset;

		/// <summary>
		/// The one trigger type that plays the sound; every other callback is received and ignored.
		/// </summary>
		[SerializeField]
		protected EventTriggerType m_type;

		[SerializeField]
		protected bool m_registerParameters;

		public FMODAsset asset
		{
			get
			{
				return m_asset;
			}
		}

		#region Methods

		private void Awake()
		{
		}
		#endregion

		public void OnBeginDrag(PointerEventData eventData)
		{
			Execute(EventTriggerType.BeginDrag);
		}

		public void OnCancel(BaseEventData eventData)
		{
			Execute(EventTriggerType.Cancel);
		}

		public void OnDeselect(BaseEventData eventData)
		{
			Execute(EventTriggerType.Deselect);
		}

		public void OnDrag(PointerEventData eventData)
		{
			Execute(EventTriggerType.Drag);
		}

		public void OnDrop(PointerEventData eventData)
		{
			Execute(EventTriggerType.Drop);
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			Execute(EventTriggerType.EndDrag);
		}

		public void OnInitializePotentialDrag(PointerEventData eventData)
		{
			Execute(EventTriggerType.InitializePotentialDrag);
		}

		public void OnMove(AxisEventData eventData)
		{
			Execute(EventTriggerType.Move);
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			Execute(EventTriggerType.PointerClick);
		}

		public void OnPointerDown(PointerEventData eventData)
		{
			Execute(EventTriggerType.PointerDown);
		}

		public void OnPointerEnter(PointerEventData eventData)
		{
			Execute(EventTriggerType.PointerEnter);
		}

		public void OnPointerExit(PointerEventData eventData)
		{
			Execute(EventTriggerType.PointerExit);
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			Execute(EventTriggerType.PointerUp);
		}

		public void OnScroll(PointerEventData eventData)
		{
			Execute(EventTriggerType.Scroll);
		}

		public void OnSelect(BaseEventData eventData)
		{
			Execute(EventTriggerType.Select);
		}

		public void OnSubmit(BaseEventData eventData)
		{
			Execute(EventTriggerType.Submit);
		}

		public void OnUpdateSelected(BaseEventData eventData)
		{
			Execute(EventTriggerType.UpdateSelected);
		}

		protected void Execute(EventTriggerType type)
		{
			// For example, with m_type set to PointerClick, enter, exit and down events arrive
			// here and play nothing.
			if (type == m_type)
			{
				PlayUISound(m_asset, transform, m_registerParameters);
			}
		}

		/// <summary>
		/// Static, so components that are not an AudioEventUI can play UI sounds the same way.
		/// </summary>
		public static void PlayUISound(FMODAsset asset, Transform origin, bool registerParameters)
		{
			AudioManager audioManager = OmgMain.AudioManager;

			// Returns without sound until the manager exists and has booted, so UI events that
			// happen earlier stay silent instead of failing.
			if (ReferenceEquals(null, audioManager) || !audioManager.booted)
			{
				return;
			}

			// Requested as a one-shot, so the instance is not kept; the returned handle is only
			// used for parameter registration.
			FMOD.Studio.EventInstance eventInstance = audioManager.PlayAsset(asset, origin, true);

			if (registerParameters && !ReferenceEquals(null, eventInstance))
			{
				audioManager.RegisterEventInstance(eventInstance, true);
			}
		}
	}
}
