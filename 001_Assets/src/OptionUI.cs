/*
 * Options menu with tabbed categories. Awake initializes every category, shows buttons only for
 * enabled ones and makes the first enabled one the active, visible category. ShowCategory moves
 * the active mark to the clicked button and either swaps categories at once or starts
 * CategoryFade. CategoryFade fades the old category's alpha down and then the new one's up. The
 * two fading fields hold state across restarted fades, so an interrupted fade resumes from the
 * category's current alpha. The close listener is added on Open and removed on Close, and closing
 * saves player preferences first.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class OptionUI : BaseMenu
{
    [SerializeField, Header("Option UI")] protected OptionCategoryButton[] m_categoryButtons;
    [SerializeField] protected Button m_closeButton;
    /// <summary>
    /// Alpha changes by deltaTime / this value each frame, so it acts as the seconds for a full
    /// 0-to-1 fade: 0.1 means a full fade in 0.1 s; zero or less switches instantly.
    /// </summary>
    [SerializeField] protected float m_categoryFadeSpeed = 0.1f;

    /// <summary>
    /// Category still to fade out; null means the next fade only fades in.
    /// </summary>
    private OptionCategory m_fadingOutCategory;
    private OptionCategory m_fadingInCategory;
    private Coroutine m_fadingCoroutine;

    protected override void Awake()
    {
        base.Awake();

        int categoryCount = m_categoryButtons.Length;
        // Only the first enabled category becomes active and visible; later enabled ones start
        // hidden.
        bool isFirstEnabled = false;
        for (int i = 0; i < categoryCount; i++)
        {
            OptionCategoryButton button = m_categoryButtons[i];
            OptionCategory category = button.category;
            category.Initialize();

            if (category.enabled)
            {
                button.gameObject.SetActive(true);

                if (!isFirstEnabled)
                {
                    button.active = true;
                    category.gameObject.SetActive(true);
                    isFirstEnabled = true;
                }
                else
                {
                    button.active = false;
                    category.gameObject.SetActive(false);
                }
                
            }
            else
            {
                button.gameObject.SetActive(false);
                category.gameObject.SetActive(false);
            }
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        // Blur is turned off on every enable of the options menu.
        UseBlur(false);
    }

    public override void Open()
    {
        base.Open();

        // Adding on Open and removing on Close keeps repeated opens from stacking listeners.
        m_closeButton.onClick.AddListener(OnCloseButtonClicked);
    }

    public override void Close()
    {
        base.Close();

        m_closeButton.onClick.RemoveListener(OnCloseButtonClicked);
    }

    public void ShowCategory(OptionCategoryButton triggerer)
    {
        OptionCategoryButton buttonToDeactivate = null;

        int categoryCount = m_categoryButtons.Length;
        for (int i = 0; i < categoryCount; i++)
        {
            OptionCategoryButton tmp = m_categoryButtons[i];
            // Awake marks only the first enabled button active and each call moves that mark to
            // the triggerer, so this loop finds the category currently shown.
            if (tmp.active)
            {
                buttonToDeactivate = tmp;
                break;
            }
        }

        buttonToDeactivate.active = false;
        triggerer.active = true;

        if (m_categoryFadeSpeed <= 0f)
        {
            buttonToDeactivate.category.gameObject.SetActive(false);
            triggerer.category.gameObject.SetActive(true);
        }
        else
        {
            if (null != m_fadingCoroutine)
            {
                // The previous fade is stopped before retargeting so two coroutines never drive
                // alpha at once.
                StopCoroutine(m_fadingCoroutine);
            }

            m_fadingInCategory = triggerer.category;

            if (null == m_fadingOutCategory)
            {
                // Need to set the fadingOutCategory if clicked while a category button is still fade in
                m_fadingOutCategory = buttonToDeactivate.category;
            }
            else if (m_fadingOutCategory == m_fadingInCategory)
            {
                // avoid bugs if can't finish the fade in before clicking again on the current active category button
                m_fadingOutCategory = null;
            }

            m_fadingCoroutine = StartCoroutine(CategoryFade());
        }
    }

    public IEnumerator CategoryFade()
    {
        // fade out
        if (null != m_fadingOutCategory)
        {
            // Starts from the current alpha: a category left at 0.5 with a speed of 0.1 needs
            // about 0.05 s to reach 0.
            float alphaOut = m_fadingOutCategory.alpha;
            while (true)
            {
                alphaOut -= Time.deltaTime / m_categoryFadeSpeed;
                if (alphaOut <= 0f)
                {
                    m_fadingOutCategory.alpha = 0f;
                    // Deactivated and cleared at 0, so the next ShowCategory sees no pending
                    // fade-out.
                    m_fadingOutCategory.gameObject.SetActive(false);
                    m_fadingOutCategory = null;
                    break;
                }

                m_fadingOutCategory.alpha = alphaOut;
                yield return null;
            }
        }

        // fade in
        m_fadingInCategory.gameObject.SetActive(true);
        // The fade-in starts only after the fade-out has ended, and the category is activated
        // before its alpha rises.
        float alphaIn = m_fadingInCategory.alpha;
        while (true)
        {
            alphaIn += Time.deltaTime / m_categoryFadeSpeed;
            if (alphaIn >= 1f)
            {
                m_fadingInCategory.alpha = 1f;
                m_fadingInCategory = null;
                break;
            }

            m_fadingInCategory.alpha = alphaIn;
            yield return null;
        }

        // Cleared so a later ShowCategory doesn't stop a coroutine that has already finished.
        m_fadingCoroutine = null;
    }

    protected void OnCloseButtonClicked()
    {
        // Preferences are saved before the menu closes.
        PlayerPreferences.Save();
        Close();
    }
}
