using UnityEngine;


/// <summary>
/// Component placed on a RectTransform that TitleSlide keeps references to; it holds no behaviour
/// of its own that the callers use.
/// </summary>
public class RectTransformChangeEvent : MonoBehaviour
{
}
