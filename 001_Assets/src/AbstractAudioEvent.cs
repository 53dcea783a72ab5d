/*
 * Base for audio components: when Unity calls Start it fires the serialized OnStart event, and
 * each subclass decides what Play does.
 */
using UnityEngine;
using UnityEngine.Events;

public abstract class AbstractAudioEvent : MonoBehaviour
{
	[SerializeField]
	protected UnityEvent OnStart = new UnityEvent();

	protected void Start()
	{
		OnStart.Invoke();
	}

	/// <summary>
	/// Plays the event.
	/// </summary>
	public abstract void Play();
}
