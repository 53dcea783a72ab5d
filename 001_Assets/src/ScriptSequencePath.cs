using System;

namespace com.pelnerix.omg.bundle
{
	/// <summary>
	/// Serialized path of a ScriptSequence asset inside a bundle; the bundle is named by the caller.
	/// </summary>
	[Serializable]
	public class ScriptSequencePath : AssetPath
	{
		public ScriptSequence LoadImmediate(string assetBundleName)
		{
			return Load<ScriptSequence>(assetBundleName);
		}
	}
}
