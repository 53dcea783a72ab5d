/*
 * A MonoBehaviour whose Start and Update are empty, so adding it has no effect.
 */
using UnityEngine;

public class SnapToPosition : MonoBehaviour
{
    #region Engine Methods

    void Start()
    {
    }

    void Update()
    {
    }

    #endregion
}
