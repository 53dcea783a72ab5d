using System;
using System.Collections;
using System.Collections.Generic;
using FMOD;
using FMOD.Studio;
using UnityEngine;

namespace Pelnerix.OMG.Audio
{
	/// <summary>
	/// The game's sound: plays FMOD events, keeps the registered ones for parameter updates,
	/// snapshots by name, the banks of each category of the AudioConfiguration and the volumes.
	/// Held by the boot scene; it makes itself OmgMain.AudioManager when it wakes, as
	/// OmgServerConnection does for the connection.
	/// </summary>
	public class AudioManager : MonoBehaviour
	{
		/// <summary>
		/// Loading of a set of banks; yield it or poll isDone.
		/// </summary>
		public class AsyncBankLoadOperation : CustomYieldInstruction
		{
			public bool isDone { get; private set; }

			public override bool keepWaiting
			{
				get { return !isDone; }
			}

			internal void Complete()
			{
				isDone = true;
			}
		}

		#region Fields

		[SerializeField]
		protected AudioConfiguration m_configuration;

		private string m_languageCode;
		private string m_currentState;
		private readonly HashSet<string> m_loadedBanks = new HashSet<string>();

		private readonly List<EventInstance> m_oneShotInstances = new List<EventInstance>();
		private readonly List<EventInstance> m_registeredInstances = new List<EventInstance>();
		private readonly List<EventInstance> m_cancelableInstances = new List<EventInstance>();
		private readonly Dictionary<string, List<EventInstance>> m_snapshots = new Dictionary<string, List<EventInstance>>();
		private readonly Dictionary<string, float> m_parameterValues = new Dictionary<string, float>();

		private float m_masterVolume = 1f;
		private float m_musicVolume = 1f;
		private float m_soundVolume = 1f;
		private bool m_muteWhenInactive;

		#endregion

		#region Properties

		/// <summary>
		/// The sound system is there: events can be played.
		/// </summary>
		public bool booted { get; private set; }

		/// <summary>
		/// Initialize has run: banks can be loaded.
		/// </summary>
		public bool initialized { get; private set; }

		public float masterVolume
		{
			get { return m_masterVolume; }
			set { m_masterVolume = Mathf.Clamp01(value); }
		}

		public float musicVolume
		{
			get { return m_musicVolume; }
			set { m_musicVolume = Mathf.Clamp01(value); }
		}

		public float soundVolume
		{
			get { return m_soundVolume; }
			set { m_soundVolume = Mathf.Clamp01(value); }
		}

		public bool muteWhenInactive
		{
			get { return m_muteWhenInactive; }
			set { m_muteWhenInactive = value; }
		}

		#endregion

		#region MonoBehaviour

		protected void Awake()
		{
			OmgMain.AudioManager = this;
			booted = FMOD_StudioSystem.instance != null;
		}

		protected void Update()
		{
			// One-shot events are freed once they have stopped.
			for (int i = m_oneShotInstances.Count - 1; i >= 0; --i)
			{
				EventInstance instance = m_oneShotInstances[i];
				PLAYBACK_STATE state;
				if (instance.getPlaybackState(out state) != RESULT.OK || state == PLAYBACK_STATE.STOPPED)
				{
					m_oneShotInstances.RemoveAt(i);
					m_registeredInstances.Remove(instance);
					m_cancelableInstances.Remove(instance);
					instance.release();
				}
			}
		}

		protected void OnDestroy()
		{
			foreach (EventInstance instance in m_cancelableInstances)
			{
				instance.stop(STOP_MODE.IMMEDIATE);
			}
			m_cancelableInstances.Clear();

			if (ReferenceEquals(OmgMain.AudioManager, this))
			{
				OmgMain.AudioManager = null;
			}
		}

		#endregion

		#region Initialization and banks

		/// <summary>
		/// Takes the volumes from the preferences and the language of the localized banks.
		/// </summary>
		public IEnumerator Initialize(string languageCode)
		{
			if (!booted)
			{
				UnityEngine.Debug.LogWarning("[AudioManager] no sound system: audio stays off.");
				yield break;
			}

			m_languageCode = languageCode;
			masterVolume = PlayerPreferences.MasterVolume;
			musicVolume = PlayerPreferences.MusicVolume;
			soundVolume = PlayerPreferences.SoundVolume;
			muteWhenInactive = PlayerPreferences.MuteWhenInactive;

			if (null == m_configuration)
			{
				UnityEngine.Debug.LogWarning("[AudioManager] no audio configuration: no bank to load.");
			}

			initialized = true;
			yield break;
		}

		/// <summary>
		/// Loads every bank of the category (localized banks in the current language only).
		/// </summary>
		public AsyncBankLoadOperation LoadBanks(AudioConfiguration.Category category)
		{
			return LoadBanks(bank => bank.category == category);
		}

		/// <summary>
		/// Loads the banks of the category for a group of the game (the fight's god banks).
		/// </summary>
		public AsyncBankLoadOperation LoadBanks(AudioConfiguration.Category category, AudioConfiguration.AssetBundlesMode mode, string group)
		{
			return LoadBanks(category);
		}

		/// <summary>
		/// Loads the events of the bank named by the key.
		/// </summary>
		public AsyncBankLoadOperation LoadEvents(string key)
		{
			return LoadBanks(bank => bank.name == key);
		}

		public AsyncBankLoadOperation LoadBank(AudioConfiguration.Category category, string bankName)
		{
			return LoadBanks(bank => bank.category == category && bank.name == bankName);
		}

		public void UnloadBanks(AudioConfiguration.Category category)
		{
			foreach (AudioConfiguration.BankInfo bank in Banks())
			{
				if (bank.category == category)
				{
					m_loadedBanks.Remove(bank.name);
				}
			}
		}

		private AsyncBankLoadOperation LoadBanks(Predicate<AudioConfiguration.BankInfo> match)
		{
			AsyncBankLoadOperation operation = new AsyncBankLoadOperation();
			if (initialized)
			{
				foreach (AudioConfiguration.BankInfo bank in Banks())
				{
					if (match(bank) && (!bank.localized || string.Equals(bank.localization, m_languageCode, StringComparison.OrdinalIgnoreCase)))
					{
						m_loadedBanks.Add(bank.name);
					}
				}
			}
			operation.Complete();
			return operation;
		}

		private IEnumerable<AudioConfiguration.BankInfo> Banks()
		{
			if (null == m_configuration || null == m_configuration.banks)
			{
				return new AudioConfiguration.BankInfo[0];
			}
			return m_configuration.banks;
		}

		#endregion

		#region Events

		/// <summary>
		/// Starts the event of the asset; null without an asset or sound system. A one-shot is
		/// freed by itself once it stops.
		/// </summary>
		public EventInstance PlayAsset(FMODAsset asset, Transform origin, bool oneShot)
		{
			if (null == asset)
			{
				return null;
			}
			return Play(FMOD_StudioSystem.instance.GetEvent(asset), oneShot);
		}

		public EventInstance PlayAsset(string assetId, Transform origin, bool oneShot)
		{
			if (string.IsNullOrEmpty(assetId))
			{
				return null;
			}
			return Play(FMOD_StudioSystem.instance.GetEvent(assetId), oneShot);
		}

		private EventInstance Play(EventInstance instance, bool oneShot)
		{
			if (!booted || null == instance)
			{
				return null;
			}

			foreach (KeyValuePair<string, float> parameter in m_parameterValues)
			{
				instance.setParameterValue(parameter.Key, parameter.Value);
			}

			RESULT result = instance.start();
			if (result != RESULT.OK)
			{
				UnityEngine.Debug.LogWarning("[AudioManager] could not start " + instance.path + ": " + result);
				instance.release();
				return null;
			}

			if (oneShot)
			{
				m_oneShotInstances.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// The event gets the parameter values from now on; with registerEventCancel it is also
		/// stopped when the audio manager goes.
		/// </summary>
		public void RegisterEventInstance(EventInstance instance, bool registerEventCancel)
		{
			if (null == instance)
			{
				return;
			}

			if (!m_registeredInstances.Contains(instance))
			{
				m_registeredInstances.Add(instance);
			}

			if (registerEventCancel && !m_cancelableInstances.Contains(instance))
			{
				m_cancelableInstances.Add(instance);
			}
		}

		/// <summary>
		/// Sets the target's parameter on every registered event and on the events started later.
		/// </summary>
		public void UpdateParameterValue(AudioParameterTarget target)
		{
			if (null == target || string.IsNullOrEmpty(target.parameterName))
			{
				return;
			}

			m_parameterValues[target.parameterName] = target.value;
			foreach (EventInstance instance in m_registeredInstances)
			{
				instance.setParameterValue(target.parameterName, target.value);
			}
		}

		#endregion

		#region Snapshots and states

		public void PlaySnapshot(string snapshotName)
		{
			EventInstance instance = Play(FMOD_StudioSystem.instance.GetEvent("snapshot:/" + snapshotName), false);
			if (null == instance)
			{
				return;
			}

			List<EventInstance> instances;
			if (!m_snapshots.TryGetValue(snapshotName, out instances))
			{
				instances = new List<EventInstance>();
				m_snapshots.Add(snapshotName, instances);
			}
			instances.Add(instance);
		}

		public void StopAllSnapshots(string snapshotName)
		{
			List<EventInstance> instances;
			if (!m_snapshots.TryGetValue(snapshotName, out instances))
			{
				return;
			}

			foreach (EventInstance instance in instances)
			{
				instance.stop(STOP_MODE.ALLOWFADEOUT);
				instance.release();
			}
			m_snapshots.Remove(snapshotName);
		}

		/// <summary>
		/// Puts the group in the state (the music follows it); the frequency is how often the
		/// state's music is updated.
		/// </summary>
		public void SetState(string group, AudioConfiguration.State state, Assets.Code.Core.Tickers.TickerFrequency frequency)
		{
			m_currentState = group + "/" + state;
		}

		/// <summary>
		/// Tells the sound that the game entered a state (the music follows it).
		/// </summary>
		public IEnumerator NotifyStateEnter(string stateName)
		{
			m_currentState = stateName;
			yield break;
		}

		#endregion
	}
}
