/// <summary>
/// Utilitary methods for Canvas
/// </summary>
public static class CanvasUtils
{

	/// <summary>
	/// Returns the Canvas on the object or on its closest ancestor that has one, not the outermost
	/// one; returns null when there is none.
	/// </summary>
	public static UnityEngine.Canvas getRootCanvas(UnityEngine.GameObject gameObject)
	{
		UnityEngine.Canvas canvas = gameObject.GetComponent<UnityEngine.Canvas>();

		if(canvas == null && gameObject.transform.parent != null)
		{
			canvas = CanvasUtils.getRootCanvas(gameObject.transform.parent.gameObject);
		}

		return canvas;
	}
}
