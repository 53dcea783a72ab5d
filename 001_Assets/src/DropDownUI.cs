/*
 * A combo box whose header click opens or closes a content panel of DropDownElementUI entries.
 * Choosing an entry shows its label and sprite in the header and closes the panel. The first entry
 * added counts as the default; choosing it shows the placeholder text and image instead, when they
 * are assigned. The first open or close builds a full-screen transparent blocker on the root
 * canvas, sorted just below the content, so a click outside the panel closes it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Pelnerix.Framework.Helpers.Extensions;
using System;

public class DropDownUI : MonoBehaviour
{

    [SerializeField]
    protected Text m_label;
    [SerializeField]
    protected Image m_image;

    [SerializeField]
    protected GameObject m_content;

    [SerializeField]
    protected Text m_placeHolderText;
    [SerializeField]
    protected Image m_placeHolderImage;

    /// <summary>
    /// True while the panel is open; showContent and hideContent return early when it already
    /// matches.
    /// </summary>
    protected bool m_selected = false;

    [Header("Prefabs")]
    [SerializeField]
    protected DropDownElementUI m_textPrefabs;
    [SerializeField]
    protected DropDownElementUI m_textImagePrefabs;

    [HideInInspector]
    public UnityEvent onClick;
    protected Button m_button;

    protected bool m_initBloquer = false;
    protected RectTransform m_blocker;

    /// <summary>
    /// When false, hideContent leaves the content active and only turns off the blocker.
    /// </summary>
    protected bool m_disactiveContentOnHide = true;

    public event Action OnOpen;
    public event Action OnClose;

    public GameObject Content { get { return m_content; } }
    public bool DisactiveContentOnHide { set { m_disactiveContentOnHide = value; } }

    protected List<DropDownElementUI> m_elements = new List<DropDownElementUI>();
    void Start()
    {
        m_content.SetActive(false);
        m_button = GetComponent<Button>();
        m_button.onClick.AddListener(onComboClicked);
    }

    /// <summary>
    /// With no sprite the text-only prefab is used, otherwise the text-and-image one; the label
    /// color is changed only when a color is passed.
    /// </summary>
    public DropDownElementUI addElement(string label, Sprite sprite = null, Color? color = null)
    {
        var prefab = sprite == null ? m_textPrefabs : m_textImagePrefabs;
        DropDownElementUI element = Instantiate<DropDownElementUI>(prefab);
        if (element == null)
        {
            Debug.LogError("[DropDownUI.addElement] no prefab for this type of element");
        }
        element.label = label;
        element.sprite = sprite;
        if (color != null)
        {
            element.labelColor = color.Value;
        }
        addElement(element);
        return element;
    }

    public void addElement(DropDownElementUI element)
    {
        // The first entry is shown as chosen at once, and its handler keeps that flag so choosing
        // it later brings the placeholder back.
        bool firstElement = m_elements.Count == 0;
        if (firstElement)
        {
            selectElement(element, true);
        }

        element.transform.SetParent(m_content.transform, false);
        element.OnSelect += () => selectElement(element, firstElement);
        m_elements.Add(element);
    }
    public void clearElements()
    {
        // Destroy takes effect at the end of the frame, but m_elements is emptied at once, so the
        // next entry added is treated as the first.
        foreach (Transform child in m_content.transform)
        {
            Destroy(child.gameObject);
        }
        m_elements.Clear();
    }

    void selectElement(DropDownElementUI element, bool defaultValue)
    {
        // Without placeholder text, the default entry falls through and shows its own label like
        // any other entry.
        if (defaultValue && m_placeHolderText)
        {
            m_label.gameObject.SetActive(false);
            m_placeHolderText.gameObject.SetActive(true);
            if (m_image && m_placeHolderImage)
            {
                m_image.gameObject.SetActive(false);
                m_placeHolderImage.gameObject.SetActive(true);
            }
        }
        else
        {
            if (m_placeHolderText)
            {
                m_placeHolderText.gameObject.SetActive(false);
            }
            if (m_placeHolderImage)
            {
                m_placeHolderImage.gameObject.SetActive(false);
            }

            m_label.gameObject.SetActive(true);
            m_label.text = element.label;

            if (m_image != null)
            {
                m_image.gameObject.SetActive(true);
                if (element.sprite != null)
                {
                    m_image.gameObject.SetActive(true);
                    m_image.sprite = element.sprite;
                }
                else
                {
                    m_image.gameObject.SetActive(false);
                }
            }

        }
        // Choosing always closes the panel; when it is already closed, hideContent returns without
        // doing anything.
        hideContent();
    }

    public void hideContent()
    {
        if (!m_selected)
            return;

        initBloquer();
        if (m_disactiveContentOnHide)
        {
            m_content.gameObject.SetActive(false);
        }
        m_blocker.gameObject.SetActive(false);
        m_selected = false;
        OnClose.SafeInvoke();
    }
    public void showContent()
    {
        if (m_selected)
            return;

        initBloquer();
        m_content.gameObject.SetActive(true);
        m_blocker.gameObject.SetActive(true);
        m_selected = true;
        OnOpen.SafeInvoke();
    }

    private void onComboClicked()
    {
        if (m_selected)
        {
            hideContent();
        }
        else
        {
            showContent();
        }
        // Listeners of onClick are called after every header click, whether it opened or closed
        // the panel.
        onClick.Invoke();
    }

    /// <summary>
    /// Built once, on the first open or close; falls back to the game's UI canvas when no root
    /// canvas is found.
    /// </summary>
    void initBloquer()
    {
        if (m_initBloquer)
            return;

        m_blocker = new GameObject(gameObject.name + "_Blocker").AddComponent<RectTransform>();

        Canvas canvas = CanvasUtils.getRootCanvas(gameObject);

        if (canvas == null)
        {
            canvas = GameSingleton.Instance.CanvasUI;
        }

        m_blocker.SetParent(canvas.transform, false);
        m_blocker.anchorMin = new Vector2(0, 0);
        m_blocker.anchorMax = new Vector2(1, 1);
        m_blocker.sizeDelta = new Vector2(0, 0);

        Canvas blockerCanvas = m_blocker.gameObject.AddComponent<Canvas>();
        blockerCanvas.overrideSorting = true;
        // The blocker at 29999 lies under the content at 30000, so the content still gets clicks
        // while everything else is covered.
        blockerCanvas.sortingOrder = 29999;
        m_blocker.gameObject.AddComponent<GraphicRaycaster>();
        m_blocker.gameObject.AddComponent<Image>().color = Color.clear;
        // A click on the blocker, outside the panel, closes the panel.
        m_blocker.gameObject.addEventTriggerEntry(EventTriggerType.PointerClick, (x) => hideContent());
        m_blocker.gameObject.SetActive(false);

        // The content is made active while its Canvas is added and is then turned off again,
        // leaving the panel closed.
        m_content.SetActive(true);
        Canvas contentCanvas = m_content.AddComponent<Canvas>();
        contentCanvas.overrideSorting = true;
        contentCanvas.sortingOrder = 30000;
        m_content.SetActive(false);
        m_content.AddComponent<GraphicRaycaster>();

        m_initBloquer = true;
    }
}
