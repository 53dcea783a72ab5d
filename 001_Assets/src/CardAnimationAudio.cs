/*
 * Keeps two tables from card location to FMOD sound, one for cards entering a location and one for
 * cards leaving it, and plays the matching sound through the shared audio manager. PlaySound picks
 * the table with getSound and skips a null result. Play does nothing when no audio manager exists.
 * Both tables are serialized but hidden in the inspector.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG.Audio;
using com.pelnerix.omg.data;
using UnityEngine;

public class CardAnimationAudio : MonoBehaviour
{
    [Serializable]
    public class CardAudioDictionnary : SerializableEnumDictionaryClass<CardLocation, CardAudioComparer, FMODAsset>
    {
    }

    /// <summary>
    /// Two locations are equal when their enum values are equal, and each location hashes to its
    /// integer value, so the dictionary can key on the enum.
    /// </summary>
    public class CardAudioComparer : IEqualityComparer<CardLocation>
    {
        public bool Equals(CardLocation x, CardLocation y)
        {
            return x == y;
        }

        public int GetHashCode(CardLocation obj)
        {
            return (int) obj;
        }
    }

    [SerializeField]
    [HideInInspector]
    protected CardAudioDictionnary m_inAudioSound = new CardAudioDictionnary();
    [SerializeField]
    [HideInInspector]
    protected CardAudioDictionnary m_outAudioSound = new CardAudioDictionnary();

    /// <summary>
    /// Play the sound for a card entering or leaving the specified location.
    /// </summary>
    /// <param name="location">The location</param>
    /// <param name="isIn">Whether the card enters the location</param>
    public void PlaySound(CardLocation location, bool isIn)
    {
        var sound = getSound(location, isIn);
        if (sound != null)
        {
            Play(sound);
        }
    }

    private void Play(FMODAsset asset)
    {
        var audioManager = OmgMain.AudioManager;
        // ReferenceEquals checks the reference itself and ignores any overloaded == operator.
        if (!ReferenceEquals(null, audioManager))
        {
            audioManager.PlayAsset(asset, null, true);
        }
    }

    private FMODAsset getSound(CardLocation location, bool isIn)
    {
        if (isIn)
        {
            return m_inAudioSound.Get(location);
        }
        return m_outAudioSound.Get(location);
    }
}
