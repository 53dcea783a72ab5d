/*
 * Shows a life counter as a background plus a row of squares, and hides the whole counter while
 * life equals its base value. Setting life or BaseLife redraws at once, while AnimateLife is a
 * coroutine that moves life one point per delay so the caller can yield on it.
 */
using System.Collections;
using UnityEngine;

public class DofusLifeView : MonoBehaviour
{
    [SerializeField]
    private TintedSpriteRenderer m_background;

    [SerializeField]
    private TintedSpriteRenderer[] m_lifeSquares;

    [SerializeField]
    private int m_life = 5;
    /// <summary>
    /// This is the reference value for Visible. It is not serialized, and setting BaseLife also
    /// resets m_life to it.
    /// </summary>
    private int m_baseLife = 5;

    public int life
    {
        get { return m_life; }
        set
        {
            if (value != m_life)
            {
                m_life = value;
                RefreshVisibility(Visible);
            }
        }
    }

    public Color ColorModifier
    {
        get { return m_background.color; }
        set
        {
            m_background.color = value;
            for (int i = m_lifeSquares.Length, j = 0; j < i; j++)
            {
                m_lifeSquares[j].color = value;
            }
        }
    }

    public int BaseLife
    {
        get { return m_baseLife; }
        set
        {
            m_baseLife = value;
            m_life = value;
            RefreshVisibility(Visible);
        }
    }

    public bool Visible
    {
        // For example, with base 5 and life 3 the counter is shown, and once life is back at 5 it
        // is hidden.
        get { return m_life != m_baseLife; }
    }

    public IEnumerator AnimateLife(int target, float delay)
    {
        WaitForSeconds wait = new WaitForSeconds(delay);

        bool targetVisible = target != m_baseLife;
        // When the counter is hidden but the end value differs from base, it is shown at the
        // current value first and one delay passes before stepping.
        if (!Visible && targetVisible)
        {
            RefreshVisibility(true);
            yield return wait;
        }

        // Steps one point at a time toward the target. No step is taken when target already
        // equals m_life.
        int direction = target > m_life ? 1 : -1;
        while (m_life != target)
        {
            m_life += direction;
            RefreshVisibility(true);
            yield return wait;
        }

        // If the walk ends on the base value, the counter is hidden again; otherwise it stays
        // shown.
        if (!targetVisible)
        {
            RefreshVisibility(targetVisible);
        }
    }

    public void SetSortingLayerId(int sortingLayerId)
    {
        m_background.sortingLayerID = sortingLayerId;
        for (int i = 0; i < m_lifeSquares.Length; i++)
        {
            m_lifeSquares[i].sortingLayerID = sortingLayerId;
        }
    }

    public void Reload(EnvironmentDefinition definition)
    {
        Sprite background = definition.dofusLifeAllyBackground;
        Sprite lifeSquare = definition.dofusLifeAllySquare;

        m_background.sprite = background;
        for (int i = 0; i < m_lifeSquares.Length; i++)
        {
            m_lifeSquares[i].sprite = lifeSquare;
        }
    }

    private void RefreshVisibility(bool visible)
    {
        m_background.enabled = visible;
        for (int i = 0; i < m_lifeSquares.Length; i++)
        {
            // Square index 0 needs life 1, so life 3 activates squares 0 to 2 and deactivates the
            // rest, and life at or below 0 activates none.
            bool drawn = m_life >= i + 1;
            m_lifeSquares[i].gameObject.SetActive(visible && drawn);
        }
    }
}
