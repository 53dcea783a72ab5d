/*
 * Fills a deck slot from a Deck with its name, an optional illustration, an invalid-deck marker
 * and a border sprite that arrives later through a coroutine run on GameSingleton.Instance. The
 * coroutine runs on the shared singleton and not on this object, so the slot keeps its handle to
 * stop a pending load when the deck changes or the slot is destroyed. Empty swaps the toggle for
 * the create button, and Editable switches that button and the creation-info objects together.
 */
using Assets.Code.Core;
using Assets.Code.Game;
using UnityEngine;
using UnityEngine.UI;

public class DeckCustomSlot : AbstractDeckSlot
{

    #region Serialized Fields
    [SerializeField]
    private Button m_createButton;
    [SerializeField]
    private Text m_name;
    [SerializeField]
    private Image m_illustration;
    [SerializeField]
    private Image m_border;
    [SerializeField]
    private Image m_invalidDeckImage;
    [SerializeField]
    [Header("Creation infos")]
    private GameObject[] m_creationInfos;
    #endregion

    private bool m_empty;

    public bool Editable
    {
        set
        {
            m_createButton.interactable = value;
            foreach (var infos_ in m_creationInfos)
            {
                infos_.SetActive(value);
            }
        }
    }

    public bool Empty { get { return m_empty; } set { m_empty = value; m_toggleAnimated.gameObject.SetActive(!value); m_createButton.gameObject.SetActive(value); } }

    public Button CreateButton { get { return m_createButton; } }
    Coroutine m_setInfoCoroutine;

    void Start()
    {
    }

    void OnDestroy()
    {
        // The coroutine belongs to GameSingleton.Instance, so destroying this slot does not stop
        // it; without this it could still call SetDeckSelectionBorder after the slot is gone.
        if (m_setInfoCoroutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
        }
    }

    public override void setInfo(Deck deck)
    {
        // Setting the same deck again returns before anything is reset, so a pending border load
        // keeps running; deck must not be null because Equals is called on it.
        if (deck.Equals(Deck)) return;

        base.setInfo(deck);

        // A previous load still running would otherwise call back later and overwrite the border
        // with the sprite for the previous deck's god.
        if (m_setInfoCoroutine != null)
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);

        m_name.text = deck.Name;
        //load illustration sprite
        Sprite sprite = deck.Illustration;
        if (sprite == null)
        {
            m_illustration.gameObject.SetActive(false);
        }
        else
        {
            m_illustration.gameObject.SetActive(true);
            m_illustration.sprite = sprite;
        }

        // The marker shows for any validity result other than Valid.
        m_invalidDeckImage.gameObject.SetActive(DeckValidator.IsDeckValid(deck) != DeckValidator.DeckValidity.Valid);

        m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(GameSingleton.Instance.GodUIAssetDictionnary[deck.God].LoadDeckSelectionBorder(SetDeckSelectionBorder));
    }

    private void SetDeckSelectionBorder(Sprite sprite)
    {
        m_border.sprite = sprite;
    }
}
