// Plain stand-in for the GAF animation plug-in, written for this project (not the plug-in's code):
// the component naming the asset a clip's resources load from. Nothing is loaded.
using UnityEngine;

namespace GAF.Custom
{
    public class GAFAssetBundleResourceLoader : MonoBehaviour
    {
        public string assetName;
    }
}
