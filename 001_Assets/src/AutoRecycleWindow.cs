/*
 * A menu shows the total a recycle will yield and, once the player confirms a warning popup, plays
 * a two-stage effect, raises OnAutoRecycleClick and closes itself. Awake wires the recycle button
 * to the confirmation step, and wires the close button and a background click to Close.
 * SetTotalKamas must be called to show the total, and the recycle button is enabled only when that
 * total is positive. On confirmation a coroutine spawns a button effect, waits half a second, then
 * spawns particles aimed at the currency display's fragment icon, raises the event and closes two
 * seconds later. OnDisable destroys whichever effect instances are still alive.
 */
using Pelnerix.Framework.Helpers.Extensions;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.i18n;

public class AutoRecycleWindow : AnimatedMenu
{
    /****************************************************************************************************************/
    /* Member Variables                                                                                              */
    /****************************************************************************************************************/

    private GameObject m_currentFx;
    /// <summary>
    /// These two fields hold the effect instances created by RecycleCards, so OnDisable can destroy
    /// them if the window goes away mid-animation.
    /// </summary>
    private GameObject m_currentButtonFx;
    [SerializeField]
    private Button m_recycleButton;
    [SerializeField]
    private Button m_closeButton;
    [SerializeField]
    private Image m_closeBackground;

    [SerializeField]
    private UselessCardUI[] m_uselessCardByRarity;
    [SerializeField]
    private Text m_totalKamas;
    [SerializeField]
    private Image m_iconKamas;

    [SerializeField, Header("fx")]
    private GameObject m_fxButton;
    [SerializeField]
    private GameObject m_fxRecycle;


    /****************************************************************************************************************/
    /* Events                                                                                                       */
    /****************************************************************************************************************/

    public event System.Action OnAutoRecycleClick;


    /****************************************************************************************************************/
    /* Methods                                                                                                      */
    /****************************************************************************************************************/

    protected override void Awake()
    {
        base.Awake();
        m_recycleButton.onClick.AddListener(() => OnRecycleCards());
        m_closeButton.onClick.AddListener(Close);
        // Clicking the background overlay closes the window just as the close button does.
        m_closeBackground.gameObject.addEventTriggerEntry(UnityEngine.EventSystems.EventTriggerType.PointerClick, (e) => Close());
    }

    /// <summary>
    /// Recycling starts only from the popup's Yes action; No closes the popup and leaves this
    /// window open with nothing recycled.
    /// </summary>
    private void OnRecycleCards()
    {
        PopupInfoUI popup = PopupInfoUI.DisplayWarning(
               GameSingleton.GetText(i18nTextKey.UI_CRAFT_RECYCLE_ALL),
               GameSingleton.GetText(i18nTextKey.UI_SURE),
               string.Empty,
               GameSingleton.GetText(i18nTextKey.UI_YES),
               GameSingleton.GetText(i18nTextKey.UI_NO),
               true
               );

        popup.setOnYesAction(() =>
            {
                // The coroutine runs on this window, so Unity stops it if this window's GameObject
                // is deactivated before it finishes.
                StartCoroutine(RecycleCards());
                popup.Close();
            });

        popup.setOnNoAction(() =>
        {
            popup.Close();

        });
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        if (m_currentFx != null)
            Destroy(m_currentFx);
        if (m_currentButtonFx != null)
            Destroy(m_currentButtonFx);
    }

    public UselessCardUI[] UselessCardByRarity
    {
        get { return m_uselessCardByRarity; }
        set { m_uselessCardByRarity = value; }
    }

    public void SetTotalKamas(int totalAllRarity)
    {
        m_totalKamas.text = totalAllRarity.ToString();
        // For example, a total of 0 shows "0" and disables recycling, while 150 shows "150" and
        // enables it.
        m_recycleButton.interactable = totalAllRarity > 0;
    }


    private IEnumerator RecycleCards()
    {
        // The fragment counter is switched on before particles are sent toward its icon container.
        if (!UICreator.Instance.CurrencyCount.DisplayFragments)
            UICreator.Instance.CurrencyCount.DisplayFragments = true;

        m_currentButtonFx = Instantiate(m_fxButton, Vector3.zero, Quaternion.identity) as GameObject;
        m_currentButtonFx.transform.SetParent(m_recycleButton.transform);
        m_currentButtonFx.transform.localScale = Vector3.one;
        m_currentButtonFx.transform.localPosition = Vector3.zero;

        // The button effect plays alone for half a second before the recycle particles appear.
        yield return new WaitForSeconds(0.5f);

        m_currentFx = Instantiate(m_fxRecycle, Vector3.zero, Quaternion.identity) as GameObject;
        MoveParticlesFromToPosition[] moveScripts = m_currentFx.GetComponentsInChildren<MoveParticlesFromToPosition>();
        // Every particle mover in the effect is given the same target, the fragment icon
        // container.
        foreach (MoveParticlesFromToPosition script in moveScripts)
        {
            GameObject fragmentContainer = UICreator.Instance.CurrencyCount.FragmentIconContainer;
            script.targetPosition = fragmentContainer.transform;
        }

        m_currentFx.transform.SetParent(m_iconKamas.transform);
        m_currentFx.transform.localScale = Vector3.one;
        m_currentFx.transform.localPosition = Vector3.zero;
        // Listeners are notified half a second after confirmation, while the particle effect is
        // playing.
        OnAutoRecycleClick.SafeInvoke();

        // The two-second wait lets the effect play out before the window closes.
        yield return new WaitForSeconds(2f);

        Close();
    }
}
