/*
 * Plays FMOD sounds when the sibling AnimatedMenu raises OnOpen and OnClose. Awake subscribes only
 * for the sound assets that are set. An opening sound can be kept looping until close: its
 * instance is stored, and a one-time OnClose handler stops it with a fade-out and then releases
 * it. Every sound goes through PlaySound, which needs OmgMain's audio manager to exist and be
 * booted.
 */
using UnityEngine;
using Pelnerix.OMG.Audio;
using FMOD.Studio;

[RequireComponent( typeof( AnimatedMenu ) )]
public class AnimatedMenuAudio : MonoBehaviour
{
	[SerializeField]
	protected AnimatedMenu m_animatedMenu;
	[SerializeField]
	protected FMODAsset m_openSoundAsset;
	[SerializeField]
	protected FMODAsset m_closeSoundAsset;
	[SerializeField]
	protected bool m_loopOpeningSoundUntilClose;
	[SerializeField]
	protected bool m_registerParameters;

	protected EventInstance m_loopingOpeningSoundInstance;

	private void Awake()
	{
		// N'enregistre ce menu que si des sons sont renseignés
		if ( null != m_openSoundAsset ) m_animatedMenu.OnOpen  += PlayOpeningSound;
		if ( null != m_closeSoundAsset ) m_animatedMenu.OnClose += PlayClosingSound;
	}

	private void PlayOpeningSound()
	{
		// Si on utilise le son d'ouverture en boucle, on garde en mémoire sa référence pour arrêter le son
		if ( m_loopOpeningSoundUntilClose ) {
			// The looping sound is started with oneShot false so that its instance is returned and
			// can be stopped later; a null result means nothing played and nothing is subscribed.
			EventInstance soundInstance = this.PlaySound( m_openSoundAsset, false );
			if ( null != soundInstance ) {
				m_loopingOpeningSoundInstance = soundInstance;
				m_animatedMenu.OnClose += StopLoopingOpeningSound;
			}
		}
		else {
			this.PlaySound( m_openSoundAsset, true );
		}
	}

	private void StopLoopingOpeningSound()
	{
		// The handler removes itself first, so each open adds exactly one stop handler and each
		// close removes it.
		m_animatedMenu.OnClose -= StopLoopingOpeningSound;
		m_loopingOpeningSoundInstance.stop( FMOD.Studio.STOP_MODE.ALLOWFADEOUT );
		m_loopingOpeningSoundInstance.release();
		m_loopingOpeningSoundInstance = null;
	}

	private void PlayClosingSound() { this.PlaySound( m_closeSoundAsset, true ); }

	/// <summary>
	/// Returns null when the audio manager is missing or not booted, so callers must handle a sound
	/// that never started.
	/// </summary>
	private EventInstance PlaySound( FMODAsset asset, bool oneShot )
	{
		AudioManager audioManager = OmgMain.AudioManager;
		if ( null != audioManager && audioManager.booted ) {
			EventInstance eventInstance = audioManager.PlayAsset( asset, null, oneShot );
			// With m_registerParameters set, the instance is also handed to the audio manager's
			// registration.
			if ( m_registerParameters && !object.ReferenceEquals( null, eventInstance ) ) {
				audioManager.RegisterEventInstance( eventInstance, true );
			}
			return eventInstance;
		}
		return null;
	}
}
