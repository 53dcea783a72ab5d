/*
 * Unloads unused Unity assets and forces a garbage collection, at most once per INTERVAL (3)
 * seconds of real time. LateUpdate checks every frame but skips while InMatch is set; Trigger runs
 * the same check from static code and ignores InMatch. Any Pause call not yet balanced by Resume
 * blocks both paths.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Assets.Code.Core
{
	public class MemoryManager : MonoBehaviour
	{
		public static bool InMatch { get; set; }

		private void Awake()
		{
			MemoryManager.s_instance = this;
		}

		public static void Pause()
		{
			MemoryManager.s_pausingOperations++;
		}

		public static void Resume()
		{
			MemoryManager.s_pausingOperations--;
		}

		public static void Trigger()
		{
			if (MemoryManager.s_instance != null)
			{
				MemoryManager.s_instance.Check(false);
			}
		}

		private void Check(bool checkInMatch)
		{
			// s_pausingOperations counts nested Pause calls, so two Pause calls need two Resume
			// calls before cleaning can run again.
			if (MemoryManager.s_pausingOperations > 0 || (checkInMatch && MemoryManager.InMatch))
			{
				return;
			}
			float sinceLastClean = Time.realtimeSinceStartup - this.m_lastClean;
			if (sinceLastClean < INTERVAL)
			{
				return;
			}
			base.StartCoroutine(this.CleanMemory());
		}

		private void LateUpdate()
		{
			this.Check(true);
		}

		private IEnumerator CleanMemory()
		{
			// The timestamp is set before the unload starts, so checks during the next 3 seconds
			// return early even while this coroutine is still running.
			this.m_lastClean = Time.realtimeSinceStartup;
			yield return Resources.UnloadUnusedAssets();
			GC.Collect();
			yield break;
		}

		private const int INTERVAL = 3;

		private float m_lastClean;

		private static MemoryManager s_instance;

		private static int s_pausingOperations = 0;
	}
}
