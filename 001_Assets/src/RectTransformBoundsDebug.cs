/*
 * Draws editor gizmos for this RectTransform: a blue box from its children's local bounds and a
 * red box from its canvas bounds, each behind its own toggle.
 */
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;

public class RectTransformBoundsDebug : MonoBehaviour
{
	[SerializeField]
	private bool m_showLocalChildren = true;

	[SerializeField]
	private bool m_showCanvasBounds = true;

	[SerializeField]
	[Header("Non Local Part")]
	private bool m_includeChildren = true;

	[SerializeField]
	private bool m_includeInvisible = true;

	private void OnDrawGizmos()
	{
		if (m_showLocalChildren)
		{
			Bounds localBounds = (transform as RectTransform).getChildrenLocalBounds();

			// The local bounds center and size are multiplied by lossyScale and placed around the
			// transform position, so rotation is not applied.
			Vector3 parentOffset = Vector3.Scale(localBounds.center, transform.lossyScale);
			Vector3 parentSize = Vector3.Scale(localBounds.size, transform.lossyScale);

			Gizmos.color = Color.blue;
			Gizmos.DrawWireCube(transform.position + parentOffset, parentSize);
		}

		if (m_showCanvasBounds)
		{
			// The two include flags only affect this canvas bounds box.
			Bounds b = gameObject.getCanvasBounds(m_includeChildren, m_includeInvisible);
			Gizmos.color = Color.red;
			Gizmos.DrawWireCube(b.center, b.size);
		}
	}
}
