/*
 * Tags a transform as one CardKeyLocation's reference for CardAnimationController.
 */
using UnityEngine;

public class CardKeyLocationBehaviour : MonoBehaviour
{
    [SerializeField]
    CardKeyLocation m_key;

    public CardKeyLocation Key { get { return m_key; } }
}
