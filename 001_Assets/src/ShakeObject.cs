/*
 * While shake is on, offsets each local axis by a sine of m_animation times that axis's frequency,
 * scaled by its amplitude. Turning shake off snaps the object back to its Start position. Nothing
 * here advances m_animation, so motion comes only from outside changes to it.
 */
using UnityEngine;

public class ShakeObject : MonoBehaviour
{
    public float m_animation;

    public Vector3 amplitudes;
    public Vector3 frequencys;

    public bool shake;

    Vector3 startPosition;

    void Start ()
    {
        startPosition = transform.localPosition;
    }

    void Update ()
    {
        if(shake)
        {
            Vector3 tmpPos;
            tmpPos.x = startPosition.x + Mathf.Sin(m_animation * frequencys.x) * amplitudes.x;
            tmpPos.y = startPosition.y + Mathf.Sin(m_animation * frequencys.y) * amplitudes.y;
            tmpPos.z = startPosition.z + Mathf.Sin(m_animation * frequencys.z) * amplitudes.z;
            transform.localPosition = tmpPos;
        }

        if(!shake)
        {
            transform.localPosition = startPosition;
        }
    }
}
