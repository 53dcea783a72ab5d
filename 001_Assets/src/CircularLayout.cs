/*
 * Places every child on a circle of radius m_radius around this transform, spaced 2π divided by
 * the child count apart, so four children sit a quarter turn apart. The first child sits at the
 * start offset plus the Rotation value. Layout runs only when Rotation is set.
 */
using UnityEngine;

class CircularLayout : MonoBehaviour
{
    [SerializeField]
    private float m_startRotationOffset;

    [SerializeField]
    private float m_rotationOffset;

    [SerializeField]
    private float m_radius = 200f;

    public float Rotation
    {
        get { return m_rotationOffset; }
        set
        {
            m_rotationOffset = value;
            Layout(m_rotationOffset + m_startRotationOffset);
        }
    }

    private void Layout(float rotation)
    {
        int childCount = transform.childCount;
        float fAngle = Mathf.PI * 2f / childCount;

        for (int i = 0; i < childCount; i++)
        {
            Transform child = transform.GetChild(i);
            float xPos = (float)Mathf.Cos(fAngle * i + rotation) * m_radius;
            float yPos = (float)Mathf.Sin(fAngle * i + rotation) * m_radius;
            child.transform.localPosition = new Vector3(xPos, yPos, 0);
        }
    }
}
