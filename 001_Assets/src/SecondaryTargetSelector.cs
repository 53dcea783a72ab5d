/*
 * Lets the player pick a second board cell with the mouse. Begin makes this instance the static
 * current one and follows the board's hover changes, drawing the renderer's line from the start
 * position to the hovered playable cell. LateUpdate compares where the mouse button was pressed
 * with where it was released. A press and release on the same accepted cell raises OnSelect, and a
 * press and release over nothing raises OnCancel. End then unsubscribes, destroys the object and
 * clears current.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Main;
using UnityEngine;

public class SecondaryTargetSelector : MonoBehaviour
{
    private static SecondaryTargetSelector m_current = null;
    public static SecondaryTargetSelector current
    {
        get { return m_current; }
    }
    public event System.Action OnSelect;
    public event System.Action OnCancel;

    protected SecondaryTargetSelectorRenderer m_renderer;

    protected bool m_optional;
    protected Vector3 m_startPosition;
    IEnumerable<CardTargetLocationPlayable> m_validLocations;

    bool m_activated = false;
    CardTargetLocationPlayable m_currentLocation = null;
    CardTargetLocationPlayable m_activationLocation = null;

    protected void Awake()
    {
        m_renderer = GetComponent<SecondaryTargetSelectorRenderer>();
        m_renderer.enabled = false;
    }

    public void Begin(bool optional, Vector3 position, IEnumerable<CardTargetLocationPlayable> validLocations)
    {
        m_current = this;
        m_optional = optional;
        m_startPosition = position;
        m_validLocations = validLocations;
        // The current hover target is applied at once so the line can show before the mouse moves;
        // later changes come through the subscription.
        OnMouseTargetChanged(OmgMain.Playground.Board.CurrentMouseTarget);
        OmgMain.Playground.Board.OnMouseTargetChanged += OnMouseTargetChanged;
    }

    public void Cancel()
    {
        OnCancel.SafeInvoke();
        End();
    }

    private void End()
    {
        // Unsubscribing comes before Destroy so the board event no longer calls into this
        // destroyed selector.
        OmgMain.Playground.Board.OnMouseTargetChanged -= OnMouseTargetChanged;
        Destroy(gameObject);
        m_current = null;
    }

    private void OnMouseTargetChanged(CardTargetLocation location)
    {
        // Null, non-playable and god locations clear the hovered cell and hide the line, so a
        // press there counts as a press on nothing.
        if (location == null || !location.IsPlayable || location.IsGod)
        {
            m_currentLocation = null;
            m_renderer.enabled = false;
            return;
        }

        var cell = (CardTargetLocationPlayable)location;
        m_currentLocation = cell;
        Vector3 position = OmgMain.Playground.GetWorldPosition(cell.ToProto());

        m_renderer.enabled = true;
        m_renderer.Setup(m_startPosition, position);
    }

    void LateUpdate()
    {
        if (m_activated)
        {
            if (Input.GetMouseButtonUp(0))
            {
                // A release with neither cell set cancels. A release over the same cell as the
                // press selects. Any other combination only resets and waits for a new press.
                if (m_currentLocation == null && m_activationLocation == null)
                {
                    Cancel();
                }
                else if (m_currentLocation != null && m_currentLocation.Equals(m_activationLocation))
                {
                    OnSelect.SafeInvoke();
                    End();
                }

                m_activationLocation = null;
                m_activated = false;
            }
        }
        else
        {
            if (Input.GetMouseButtonDown(0))
            {
                if (m_currentLocation != null)
                {
                    // When optional and the physical mouse target is null, any hovered cell is
                    // armed without checking m_validLocations. Otherwise the cell must equal one
                    // of them, and a press on another cell leaves the selector unarmed.
                    if (m_optional && OmgMain.Playground.Board.CurrentPhysicalMouseTarget == null)
                    {
                        m_activationLocation = m_currentLocation;
                        m_activated = true;
                    }
                    else
                    {
                        foreach (var targetVible in m_validLocations)
                        {
                            if (targetVible.Equals(m_currentLocation))
                            {
                                m_activationLocation = m_currentLocation;
                                m_activated = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // A press on empty space still arms the selector, so the matching release over
                    // nothing can cancel.
                    m_activationLocation = null;
                    m_activated = true;
                }
            }
        }
    }
}
