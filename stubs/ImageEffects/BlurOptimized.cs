// Plain stand-in for the standard image effect BlurOptimized, written for this project (not the effect's
// code): a camera component that is switched on and off and blurs nothing, since nothing is drawn.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class BlurOptimized : MonoBehaviour
    {
    }
}
