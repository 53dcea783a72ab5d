/*
 * Fills a fixed set of GodButton entries from a list of gods and reports which god the player
 * selects. Start joins every button to the toggle group and forwards its value-changed and
 * unlock-finished events. SetGodsList hands out gods in order and locks any buttons left over. The
 * current god is kept in m_god. It is set when a button becomes selected, which also raises
 * OnGodSelected, or through setSelectedGod. Lookups by god scan all buttons and act on every
 * match.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using Assets.Art.UI.NewUI.Code.MainMenu;
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class GodSelection : MonoBehaviour
{
    [SerializeField]
    private RectTransform m_buttonsContainer;
    
    [SerializeField]
    private ToggleGroup m_toggleGroup;
    
    /// <summary>
    /// If this is left null, SetGodsList fills it from child GodButton components; Start and
    /// OnDidApplyAnimationProperties assume it is set.
    /// </summary>
    [SerializeField]
    private GodButton[] m_godButtons;

    [Header("Anim")] 
    [SerializeField] 
    private Vector3 m_buttonsScale;

    private God m_god;

    public event Action<God> OnGodSelected;

    public event Action OnValidateGodFinished;

    public God God
    {
        get { return m_god; }
    }

    public RectTransform ButtonsContainer
    {
        get { return this.m_buttonsContainer; }
    }

    void Start()
    {
        for (int i = 0; i < m_godButtons.Length; i++)
        {
            var godButton = m_godButtons[i];
            godButton.ToggleGroup = m_toggleGroup;
            // The loop-local godButton gives each lambda its own button. The bool argument is
            // ignored and selection is read from the button itself.
            godButton.OnValueChanged += (b) => OnGodButtonValueChanged(godButton);
            godButton.OnValidateGodFinished += () => OnValidateGodFinished.SafeInvoke();
        }
    }

    public void SetGodsList(System.Collections.Generic.IEnumerable<God> validGods, Predicate<God> isPlayable)
    {
        if (m_godButtons == null)
        {
            m_godButtons = GetComponentsInChildren<GodButton>();
        }
        var index = 0;
        // Gods beyond the button count are logged as errors and skipped. Index keeps counting, so
        // with 5 gods and 4 buttons one error is logged and the locking loop below runs zero
        // times.
        foreach (var god in validGods)
        {
            if (index < m_godButtons.Length)
            {
                // A god that isPlayable accepts shows PLAYABLE. Any other god shows UNLOCKABLE.
                m_godButtons[index].setState(isPlayable.Invoke(god) ? GodButton.State.PLAYABLE : GodButton.State.UNLOCKABLE, false);
                m_godButtons[index].setInfo(god);
                m_godButtons[index].Selected = false;
            }
            else
            {
                Debug.LogError("[GodSelection] not enought god button");
            }
            index++;
        }
        // Locks buttons that got no god; with 3 gods and 5 buttons, buttons 3 and 4 become LOCKED.
        for (int i = index; i < m_godButtons.Length; i++)
        {
            m_godButtons[i].setState(GodButton.State.LOCKED, false);
            m_godButtons[i].Selected = false;
        }
    }

    public void setSelectedGod(God selectedGod)
    {
        foreach (var godButton in m_godButtons)
        {
            if (godButton.God == selectedGod)
            {
                godButton.Selected = true;
            }
        }
        // m_god is set even if no button holds that god.
        setGod(selectedGod);
    }

    public void setGodWaitingForUnlock(God god)
    {
        foreach (var godButton in m_godButtons)
        {
            if (godButton.God == god)
            {
                // The state is switched to WAITUNLOCK even from a wrong state; the mismatch is
                // only logged.
                if (godButton.CurrentState != GodButton.State.UNLOCKABLE)
                {
                    Debug.LogWarning("[GodSelection.setWaitingForUnlockGod] is in wrong state :" + godButton.CurrentState);
                }
                godButton.setState(GodButton.State.WAITUNLOCK, false);
            }
        }
    }

    public void validateUnlock(God god)
    {
        foreach (var godButton in m_godButtons)
        {
            if (godButton.God == god)
            {
                godButton.validateUnlock();
            }
        }
    }

    private void OnGodButtonValueChanged(GodButton godButton)
    {
        // Deselection events are ignored, so only the newly selected button updates m_god and
        // raises OnGodSelected.
        if (godButton.Selected)
        {
            setGod(godButton.God);
            OnGodSelected.SafeInvoke(m_god);
        }
    }

    private void setGod(God god)
    {
        m_god = god;
    }

    public void HighlightGod(God god, bool value)
    {
        foreach (var godButton in m_godButtons)
        {
            if (godButton.God == god)
            {
                godButton.HighlightedToFocus = value;
            }
        }
    }
    
    /// <summary>
    /// Returns the first button holding the god, or null if there is none.
    /// </summary>
    public RectTransform GetGodButtonTransform(God god)
    {
        foreach (var godButton in m_godButtons)
        {
            if (godButton.God == god)
            {
                return godButton.transform as RectTransform;
            }
        }
    
        return null;
    }
    
    void OnDidApplyAnimationProperties()
    {
        for (int i = 0; i < m_godButtons.Length; i++)
        {
            var godButton = m_godButtons[i];
            godButton.ScaleDummy.localScale = m_buttonsScale;
        }
    }
}
