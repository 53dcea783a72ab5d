/*
 * Runs the mesh manager's pending work each frame after Update.
 */
using UnityEngine;

namespace UnityEngine
{
	public class TintedSpriteMeshUpdater : MonoBehaviour
	{
		void LateUpdate()
		{
			TintedSpriteMeshManager.ApplyPendingChanges();
		}
	}
}
