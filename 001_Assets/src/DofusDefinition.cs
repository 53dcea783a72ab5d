/*
 * Asset holding the UI sprite, aura prefab and target-highlight prefab for a dofus, set in the
 * inspector and read-only in code.
 */
using UnityEngine;

public class DofusDefinition : ScriptableObject
{
    [SerializeField]
    protected Sprite m_spriteUI;
    public Sprite spriteUI { get { return m_spriteUI; } }

    [SerializeField]
    protected GameObject m_auraPrefab;
    public GameObject auraPrefab { get { return m_auraPrefab; } }

    [SerializeField]
    protected GameObject m_targetHighlightPrefab;
    public GameObject targetHighlightPrefab { get { return m_targetHighlightPrefab; } }
}
