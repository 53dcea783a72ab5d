/*
 * Scrolls "_MainTex" by uvAnimationRate per second. The offset keeps growing while the renderer is
 * disabled and jumps ahead when it is re-enabled.
 */
using UnityEngine;

public class ScrollingUVs : MonoBehaviour
{
    public Vector2 uvAnimationRate = new Vector2(1.0f, 0.0f);
    string textureName = "_MainTex";

    Vector2 uvOffset = Vector2.zero;

    void LateUpdate()
    {
        uvOffset += (uvAnimationRate * Time.deltaTime);
        if (GetComponent<Renderer>().enabled)
        {
            GetComponent<Renderer>().material.SetTextureOffset(textureName, uvOffset);
        }
    }
}
