/*
 * Lays out the cards of a hand as a fan. Each card's position, tilt, scale and sibling order are
 * computed from its index and tweened into place. The usable width is read from the RectTransform
 * whenever its size changes, and spacing shrinks to fit that width, using the smaller folded
 * margin when folded. Future cards, announced but not yet in the list, count toward the spacing so
 * their slots are already reserved. Cards being played are skipped.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;

#endregion

public class HandViewLayout : MonoBehaviour
{
    private void OnRectTransformDimensionsChange()
    {
        m_maxWidth = (transform as RectTransform).rect.width;
        UpdateLayout();
    }

    [HideInInspector]
    [SerializeField]
    protected UnityEvent OnFold;

    [HideInInspector]
    [SerializeField]
    protected UnityEvent OnUnfold;

    [SerializeField]
    private float m_layoutDelay;

    [SerializeField]
    private bool m_playerSide;

    [InspectorButton("DebugLayout")]
    [SerializeField]
    private bool m_debugLayout;

    [SerializeField]
    private float m_defaultMargin = 200;

    [SerializeField]
    private float m_foldedMargin = 100;

    [SerializeField]
    [Range(-1f, 1f)]
    private float m_alignement = .5f;

    [SerializeField]
    [Range(-360f, 360f)]
    private float m_maxRotation = 15;

    [SerializeField]
    private float m_maxOffsetY = 40;

    [SerializeField]
    private float m_offsetY = 80;

    [SerializeField]
    private float m_scale = 0.66f;

    [SerializeField]
    private AnimationCurve m_curve = AnimationCurve.EaseInOut(0, 0, 1, 1);

    [SerializeField]
    private bool m_leftToRight = true;

    [SerializeField]
    private bool m_folded = true;

    private float m_maxWidth = 250;

    private readonly HashSet<CardInstanceId> m_futureCards =
        new HashSet<CardInstanceId>();

    /// <summary>
    /// Called from the inspector button. It forgets future cards, takes every CardView under this
    /// object as the hand, and lays them out.
    /// </summary>
    private void DebugLayout()
    {
        m_futureCards.Clear();
        Cards = transform.AllChildren<CardView>().ToList();
        UpdateLayout();
    }

    public Vector3 Scale
    {
        get { return new Vector3(m_scale, m_scale, m_scale); }
    }

    private float CurrentMargin
    {
        get { return folded ? m_foldedMargin : m_defaultMargin; }
    }

    public bool LeftToRight
    {
        get { return m_leftToRight; }
    }

    public float Alignement
    {
        set { m_alignement = value; }
    }

    /// <summary>
    /// Fold and unfold events fire only on a real change of state. Setting this property does not
    /// lay out the cards again.
    /// </summary>
    public bool folded
    {
        get { return m_folded; }
        set
        {
            if (value != m_folded)
            {
                m_folded = value;
                if (value)
                {
                    OnFold.SafeInvoke();
                }
                else
                {
                    OnUnfold.SafeInvoke();
                }
            }
        }
    }

    public IList<CardView> Cards { get; set; }

    public bool PlayerSide
    {
        get { return m_playerSide; }
    }

    public void UpdateLayout()
    {
        var count = Cards == null ? 0 : Cards.Count;
        for (var i = 0; i < count; i++)
        {
            LayoutCard(i);
        }
    }

    private void LayoutCard(int index)
    {
        var card = Cards[index];

        if(card == null) return;

        if (card.IsBeingPlayed)
        {
            return;
        }

        var basePos = GetPosition(index);
        var rotation = GetRotation(basePos);
        var scale = Scale;

        // ZPosition keeps the computed depth even when a previewed card is pulled forward to -20
        // below.
        card.ZPosition = basePos.z;

        if (card.IsPreviewedStayUp)
        {
            basePos.z = -20;
        }

        // For right-to-left hands the sibling order is reversed, so the hierarchy order mirrors
        // the layout direction.
        if (!m_leftToRight)
        {
            index = Cards.Count - index - 1;
        }

        card.transform.SetSiblingIndex(index);
        var layoutDelay = m_layoutDelay;

        // Running tweens are cancelled first, so a new layout replaces a half-finished one instead
        // of competing with it.
        LeanTween.cancel(card.gameObject);
        LeanTween.moveLocal(card.gameObject, basePos, layoutDelay).setEase(m_curve);
        LeanTween.rotateLocal(card.gameObject, rotation, layoutDelay).setEase(m_curve);
        LeanTween.scale(card.gameObject, scale, layoutDelay).setEase(m_curve);
    }

    public Vector3 GetRotation(Vector3 position)
    {
        // The tilt is proportional to x relative to the width. For example, width 250, max
        // rotation 15 and x -125 give 7.5 degrees. The opponent's side adds 180 to both the y and
        // z rotation.
        var normalizedPosition = -(position.x / m_maxWidth) * m_maxRotation;
        return new Vector3(0, m_playerSide ? 0 : 180, normalizedPosition + (m_playerSide ? 0 : 180));
    }

    private Vector3 GetPosition(int index)
    {
        return GetPosition(index, Cards.Count + m_futureCards.Count);
    }

    /// <summary>
    /// Example with 3 cards, width 250 and unfolded margin 200. Length is 2 and the margin becomes
    /// min(125, 200) = 125. Card 0 gets x -125 when left-to-right, with no overflow term, y =
    /// cos(-π/4)·40 - 80 ≈ -51.7 and z 0. Card 1 gets x 0, y -40 and z -1, so middle cards sit
    /// higher. A single card uses the full margin, and alignment 0.5 shifts it to x 62.5.
    /// </summary>
    public Vector3 GetPosition(int index, int count)
    {
        var length = Math.Max(0, count - 1);

        /// Calculate the margin
        var margin = length == 0 ? CurrentMargin : Mathf.Min(m_maxWidth / length, CurrentMargin);

        /// First, get the x for this position
        var normalizedX = (margin * length) / 2 - margin * index;
        normalizedX = m_leftToRight ? -normalizedX : normalizedX;

        /// Add the overflow
        normalizedX += ((m_maxWidth / 2) - (margin * length) / 2) * m_alignement;
        var x = normalizedX / m_maxWidth;

        /// Get the angle for this position
        return new Vector3(normalizedX, Mathf.Cos(x * Mathf.PI * .5f) * m_maxOffsetY - m_offsetY,
            m_leftToRight ? -index : index);
    }

    public void AddFutureCard(CardInstanceId cardInstanceId)
    {
        m_futureCards.Add(cardInstanceId);
    }

    public void RemoveFutureCard(CardInstanceId cardInstanceId)
    {
        m_futureCards.Remove(cardInstanceId);
    }

    public int FutureCardCount
    {
        get { return m_futureCards.Count; }
    }

    /// <summary>
    /// Only the future cards are emptied. The Cards list is left unchanged.
    /// </summary>
    public void Clear()
    {
        m_futureCards.Clear();
    }
}
