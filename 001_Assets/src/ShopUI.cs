/*
 * Controls the shop's top menu: a booster toggle and an adventure toggle raise
 * OnBoosterPurchaseSelect or OnAdventurePurchaseSelect when turned on, and a return button raises
 * OnReturn. Start hides both toggles and selects the one matching ShopModel.ShopOpenState. It also
 * hooks the sibling AnimatedMenu, so each time that menu opens, the event of whichever toggle is
 * on is raised again.
 */
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;

public class ShopUI : BaseMenu
{
    [Header("MainMenu")]
    [SerializeField]
    private GameObject m_mainMenu;
    [SerializeField]
    private ToggleAnimated m_boosterButton;
    [SerializeField]
    private ToggleAnimated m_adventureButton;
    [Header("Misc")]
	[SerializeField]
	private Button m_returnButton;

	public GameObject BoosterPurchaseButton { get { return m_boosterButton.gameObject; } }

    public event System.Action OnReturn;
    public event System.Action OnBoosterPurchaseSelect;
    public event System.Action OnAdventurePurchaseSelect;

	void Start()
    {
        // Both toggles start hidden, and nothing in this class activates them again.
        m_boosterButton.gameObject.SetActive(false);
        m_adventureButton.gameObject.SetActive(false);

        m_boosterButton.OnToggleReallyChanged.AddListener(on => { if (on) OnBoosterPurchaseSelect.SafeInvoke(); });
		m_adventureButton.OnToggleReallyChanged.AddListener(on => { if (on) OnAdventurePurchaseSelect.SafeInvoke(); });

		m_returnButton.onClick.AddListener(() => { OnReturn.SafeInvoke(); });

        SelectButton(Assets.Code.Game.Main.ShopModel.ShopOpenState);
        // Requires an AnimatedMenu on the same GameObject; if GetComponent returns null, this line
        // throws.
        GetComponent<AnimatedMenu>().OnOpen += OpenWindow;
        GetComponent<AnimatedMenu>().OnClose += CloseWindow;

        // Set last, so the adventure toggle stays disabled even after selection;
        // SetButtonsInteractable can enable it again.
        m_adventureButton.interactable = false;
	}

    public void SelectButton(Assets.Code.Game.Main.ShopModel.State state)
    {
        // States other than Booster and Adventure leave both toggles unchanged.
        switch (state)
        {
            case Assets.Code.Game.Main.ShopModel.State.Booster:
                m_boosterButton.isOn = true;
                break;
            case Assets.Code.Game.Main.ShopModel.State.Adventure:
                m_adventureButton.isOn = true;
                break;
        }
    }

    private void OpenWindow()
    {
        if (m_boosterButton.isOn)
        {
            OnBoosterPurchaseSelect.SafeInvoke();
        }
        else if (m_adventureButton.isOn)
        {
            OnAdventurePurchaseSelect.SafeInvoke();
        }
    }

    private void CloseWindow()
    {
		
    }

    public void HideMainMenu()
    {
        m_mainMenu.SetActive(false);
    }

    public RectTransform GetBackButtonTransform()
    {
        return m_returnButton.transform.GetComponent<RectTransform>();
    }

    public void SetButtonsInteractable(bool interactable)
    {
        m_boosterButton.interactable = interactable;
        m_adventureButton.interactable = interactable;

        m_returnButton.interactable = interactable;
    }

    public void SetBackButtonInteractable(bool interactable)
    {
        m_returnButton.interactable = interactable;
    }
}
