using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// abstract base of deck icon for selection.
/// Those icon are in fact toggle.
/// </summary>
public abstract class AbstractDeckSlot : MonoBehaviour
{
    #region Serialized Fields
    [SerializeField]
    protected ToggleAnimated m_toggleAnimated;

    [SerializeField]
    protected Image m_lockedImage;
    #endregion
    private Deck m_deck;

    public Deck Deck { get { return m_deck; } }

    private bool m_interactable;
    /// <summary>
    /// Property to set this deck interactable or not.
    /// A not interactable deck shows a lock.
    /// </summary>
    public bool Interactable
    {
        get { return m_interactable; }
        // Keeps the toggle state and the lock image in step: the lock is shown exactly when the
        // slot is not interactable.
        set
        {
            m_interactable = value;
            m_toggleAnimated.interactable = value;
            m_lockedImage.gameObject.SetActive(!value);
        }
    }

    public bool Selected
    {
        get { return m_toggleAnimated.isOn; }
        set { m_toggleAnimated.isOn = value; }
    }

    /// <summary>
    /// Set the toggle group. Can be null to have no toggle group
    /// </summary>
    public ToggleGroup ToggleGroup
    {
        // Passing null removes the toggle from any group, so several slots can be on at once.
        set { m_toggleAnimated.group = (value); }
    }

    /// <summary>
    /// Event for toggle value change
    /// </summary>
    public ToggleAnimated.RealToggleEvent OnValueChanged
    {
        // Exposes the toggle's own change event, so listeners attach directly to the toggle.
        get { return m_toggleAnimated.OnToggleReallyChanged; }
    }

    /// <summary>
    /// Set the info for this deck slot
    /// </summary>
    /// <param name="deck">Deck</param>
    public virtual void setInfo(Deck deck)
    {
        m_deck = deck;
    }
}
